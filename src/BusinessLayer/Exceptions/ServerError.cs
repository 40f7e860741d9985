/*
 * Defines the error objects the ErrorParser chain reads. ServerError is an empty base, and parsers
 * choose among its kinds by runtime type. ValidationError records the property, the validator that
 * failed and the object checked; UnHandledException wraps a caught exception with its object.
 */
using Rose.Common.BusinessLayer.ValidatorAttributes;
using System;
using System.Reflection;

namespace Rose.Common.BusinessLayer.Exceptions
{
    public enum ErrorType
    {
        UnKnown = 0,
        ServerState,
        Validation,
        BusinessRule
    }

    public enum DbErrorType
    {
        Duplicate = 2601
    }

    /// <summary>
    /// ErrorParser does not declare this interface, and its Next property is protected rather than
    /// public.
    /// </summary>
    internal interface IErrorChain
    {
        IErrorChain Next { get; set; }

        string ToString(System.Collections.Generic.List<ServerError> errors);

        System.Collections.Generic.List<string> MakeErrorMessages(System.Collections.Generic.List<ServerError> errors);
    }
    public class ServerError
    {
    }
    public class ValidationError : ServerError
    {
        public PropertyInfo Property { get; set; }
        public IValidatorAttribute Validator { get; set; }
        public Object Obj { get; set; }
    }
    public class UnHandledException : ServerError
    {
        public Exception ThrownException { set; get; }
        public Object Obj { get; set; }
    }
}
