/*
 * Checks an equipment's EIRP against its installation class during single-property validation,
 * reading both values from the validated BerendezesUj rather than from the passed value, so it
 * only works on that type; E2 allows at most 2.0, E10 needs more than 2.0, and any other class
 * passes.
 */
using System.ComponentModel.DataAnnotations;

namespace WpfApp1
{
    public class EIRPValidator : ValidationAttribute
    {
        protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
        {
            var instance = (BerendezesUj)validationContext.ObjectInstance;
            switch (instance.telepitesiosztaly)
            {
                case TelepitesiOsztaly.E2:
                    if (instance.eirp > 2.0)
                    {
                        return new ValidationResult("E2 telepítési osztály esetében az EIPR 0.001 és 2.000 között lehet!",
                            new[] { nameof(instance.eirp) });
                    }

                    break;
                case TelepitesiOsztaly.E10:
                    // An eirp of 2.0 fails under E10 but passes under E2.
                    if (instance.eirp <= 2.0)
                    {
                        return new ValidationResult("E10 telepítési osztály esetében az EIPR 2.001 és 10.000 között lehet!",
                            new[] { nameof(instance.eirp) });
                    }
                    break;
            }
            return ValidationResult.Success;
        }
    }
}
