/*
 * Checks how ErrorParser turns validation errors into messages. Each message names its field by
 * the property's Description. Handled errors are removed from the list passed in, and an error no
 * parser handles stays behind. Error builds a ValidationError for one Form property with a given
 * validator.
 */
using Rose.Common.BusinessLayer;
using Rose.Common.BusinessLayer.Exceptions;
using Rose.Common.BusinessLayer.ValidatorAttributes;
using System;
using System.Collections.Generic;
using Xunit;

namespace Rose.Common.Tests
{
    public class ValidationTests
    {
        class Form
        {
            [Description(Name = "User Name")]
            public string UserName { get; set; }
            [Description(Name = "Password")]
            public string Password { get; set; }
            public string Note { get; set; }
        }

        static ValidationError Error(string property, IValidatorAttribute validator)
        {
            return new ValidationError { Property = typeof(Form).GetProperty(property), Validator = validator, Obj = new Form() };
        }

        [Fact]
        public void ToString_names_each_failed_field_by_its_Description()
        {
            // The list holds the password error first, yet the expected text puts the
            // required-field message first.
            var errors = new List<ServerError> { Error("Password", new MinLen(6)), Error("UserName", new RequieredField()) };

            var text = new ErrorParser().ToString(errors);

            Assert.Equal("Field 'User Name' is required" + Environment.NewLine +
                "Field 'Password' must be at least 6 characters" + Environment.NewLine, text);
            // ToString removes from the list every error it turned into text.
            Assert.Empty(errors);
        }

        [Fact]
        public void An_error_no_parser_claims_stays_in_the_list_and_the_chain_ends()
        {
            var other = new UnHandledException { ThrownException = new InvalidOperationException() };
            var errors = new List<ServerError> { other, Error("UserName", new RequieredField()) };

            var messages = new ErrorParser().MakeErrorMessages(errors);

            Assert.Equal(new[] { "Field 'User Name' is required" }, messages);
            // The unhandled exception is not consumed and remains the list's only item.
            Assert.Equal(new ServerError[] { other }, errors);
        }

        [Fact]
        public void A_property_without_Description_gives_an_empty_message()
        {
            // Note has no Description, so both errors give empty strings, yet both are still
            // removed from the list.
            var errors = new List<ServerError> { Error("Note", new RequieredField()), Error("Note", new MinLen(3)) };

            Assert.Equal(new[] { "", "" }, new ErrorParser().MakeErrorMessages(errors));
            Assert.Empty(errors);
        }
    }
}
