/*
 * Handles the validation errors raised by RequieredField, and words each one from the property's
 * Description attribute.
 */
using Rose.Common.BusinessLayer.ValidatorAttributes;
using System.Collections.Generic;
using System.Linq;

namespace Rose.Common.BusinessLayer.Exceptions
{
    public class RequierdFieldParser : ErrorParser
    {

        /// <summary>
        /// The getter ignores any value stored through the setter and always moves on to a new
        /// MinLenErrorParser.
        /// </summary>
        protected override ErrorParser Next { get { return new MinLenErrorParser(); } set { base.Next = value; } }

        protected override List<ServerError> filterErrors(List<ServerError> errors)
        {
            return errors.Where(a => a is ValidationError && ((ValidationError)a).Validator is RequieredField).ToList();
        }

        protected override string makeErrorMessage(ServerError a)
        {
            var err = ((ValidationError)a);
            var des = (Description)err.Property.GetCustomAttributes(typeof(Description), true).FirstOrDefault();

            if (des != null)
                return "Field '" + des.Name + "' is required";
            // Without a Description, an empty message is still added to the result.
            return "";
        }
    }
}
