/*
 * One link of the ErrorParser chain, and its last. It keeps only the ValidationErrors whose
 * validator is MinLen and phrases each one from the property's Description name and the minimum
 * length.
 */
using Rose.Common.BusinessLayer.ValidatorAttributes;
using System.Collections.Generic;
using System.Linq;

namespace Rose.Common.BusinessLayer.Exceptions
{
    public class MinLenErrorParser : ErrorParser
    {
        /// <summary>
        /// The last link: a null Next ends the chain.
        /// </summary>
        protected override ErrorParser Next { get { return null; } }

        protected override List<ServerError> filterErrors(List<ServerError> errors)
        {
            return errors.Where(a => a is ValidationError && ((ValidationError)a).Validator is MinLen).ToList();
        }

        protected override string makeErrorMessage(ServerError a)
        {
            var err = ((ValidationError)a);
            var des = (Description)err.Property.GetCustomAttributes(typeof(Description), true).FirstOrDefault();

            // With Description "Name" and Length 3 the text is "Field 'Name' must be at least 3
            // characters"; a property without Description gives an empty string.
            if (des != null)
                return "Field '" + des.Name + "' must be at least " + ((MinLen)err.Validator).Length + " characters";
            return "";
        }
    }
}
