namespace ZenbeNia.Public.Logic
{
    public static class IntegerExtensions
    {
        /// <summary>
        ///     Tries to parse into an int. If fails then returns 0.
        /// </summary>
        public static int ParseIntOrDefault(this string value)
        {
            // TryParse leaves result at 0 when it fails, and that includes a null input.
            int result;
            int.TryParse(value, out result);
            return result;
        }
    }
}
