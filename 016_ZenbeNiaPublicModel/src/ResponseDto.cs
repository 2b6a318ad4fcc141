/*
 * Result envelopes that carry a success flag and error text. The generic form adds a Data payload,
 * and static factories build success or failure instances.
 */
namespace ZenbeNia.Public.Model
{
    public class ResponseDto<T> : ResponseDto
	{
        public T Data { get; set; }
        public static ResponseDto<T> Success(T data)
        {
            return new ResponseDto<T> { IsSuccess = true, Data = data };
        }
        /// <summary>
        /// Data defaults to the type's default value, and ErrorCode is left null by every factory
        /// shown.
        /// </summary>
        public static ResponseDto<T> Failure(string errorMessage, T data = default)
        {
            return new ResponseDto<T> { IsSuccess = false, Data = data, ErrorMessage = errorMessage };
        }
    }
    public class ResponseDto
    {
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorCode { get; set; }
        public static ResponseDto Success()
        {
            return new ResponseDto { IsSuccess = true };
        }
        public static ResponseDto Failure(string errorMessage)
        {
            return new ResponseDto { IsSuccess = false, ErrorMessage = errorMessage };
        }
    }
}
