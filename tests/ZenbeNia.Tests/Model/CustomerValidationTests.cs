/*
 * Checks Customer.Validate in four cases: a missing name fails with the name message, a malformed
 * email fails, and a valid or empty email passes. Passed, Message and ThrowIfFailed must agree,
 * and a failure throws a plain Exception carrying that message.
 */
using System;
using Xunit;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Tests.Model
{
    public class CustomerValidationTests
    {
        [Theory]
        [InlineData(null, null, "Please enter a name")]
        [InlineData("Ann", "ann@", "Please enter a valid email address")]
        [InlineData("Ann", "ann@example.com", null)]
        [InlineData("Ann", "", null)]
        public void Customer_needs_a_name_and_a_valid_email_if_any(string name, string email, string message)
        {
            var result = new Customer(1) { Name = name, Email = email }.Validate();
            Assert.Equal(message == null, result.Passed);
            Assert.Equal(message, result.Message);
            if (message == null)
                result.ThrowIfFailed();
            else
                Assert.Equal(message, Assert.Throws<Exception>(result.ThrowIfFailed).Message);
        }
    }
}
