using System;

namespace Rose.Common.BusinessLayer.ValidatorAttributes
{
    public enum SpecialValidators
    {
        NationalCode = 0,
        Email = 1,
        Mobile = 2,
        UserName = 3,
        Password = 4
    }
    /// <summary>
    /// Reports whether a single value is valid. RequierdFieldParser matches validators by their
    /// concrete type.
    /// </summary>
    public interface IValidatorAttribute
    {
        bool IsValid(object val);
    }

    /// <summary>
    /// A value is required: null or a blank string is not valid.
    /// </summary>
    public class RequieredField : Attribute, IValidatorAttribute
    {
        public bool IsValid(object val)
        {
            return val != null && !(val is string && string.IsNullOrWhiteSpace((string)val));
        }
    }

    /// <summary>
    /// A text must have at least Length characters; null is left to RequieredField.
    /// </summary>
    public class MinLen : Attribute, IValidatorAttribute
    {
        public int Length { get; private set; }

        public MinLen(int length)
        {
            this.Length = length;
        }

        public bool IsValid(object val)
        {
            return val == null || val.ToString().Length >= Length;
        }
    }
}
