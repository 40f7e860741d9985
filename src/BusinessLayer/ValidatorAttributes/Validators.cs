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
}
