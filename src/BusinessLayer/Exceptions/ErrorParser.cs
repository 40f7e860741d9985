/*
 * Turns validation and other server errors into readable messages through a chain of parsers. Each
 * parser takes the errors it recognizes, builds one message for each, removes those errors from
 * the caller's list, and passes what is left to its Next parser. The base parser claims nothing,
 * so it forwards everything to RequierdFieldParser.
 */
using Rose.Common.BusinessLayer.ValidatorAttributes;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Rose.Common.BusinessLayer.Exceptions
{
    public class ErrorParser 
    {
        private ErrorParser next;
        /// <summary>
        /// The getter never returns null: when no parser has been set, it creates a new
        /// RequierdFieldParser.
        /// </summary>
        protected virtual ErrorParser Next { set { next = value; } get { return next ?? new RequierdFieldParser(); } }
        public string ToString(List<ServerError> errors)
        {
            StringBuilder sb = new StringBuilder();
            MakeErrorMessages(errors).ForEach(a => sb.AppendLine(a));
            return sb.ToString();
        }

        public List<string> MakeErrorMessages(List<ServerError> errors)
        {
            List<string> errs = new List<string>();
            List<ServerError> ferrs = filterErrors(errors);
            ferrs.ForEach(a => errs.Add(makeErrorMessage(a)));
            // This changes the list the caller passed in, which afterwards no longer holds the
            // errors handled here.
            errors.RemoveAll(a => ferrs.Contains(a));
            if (Next != null && errors.Any()) errs.AddRange(Next.MakeErrorMessages(errors));
            return errs;
        }

        protected virtual string makeErrorMessage(ServerError a)
        {
            return "";
        }

        protected virtual List<ServerError> filterErrors(List<ServerError> errors)
        {
            return new List<ServerError>();
        }
    }
}
