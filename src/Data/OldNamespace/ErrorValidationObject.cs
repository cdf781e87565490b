/*
 * Holds a Required and a Recommended string and reports problems on two levels: per-field checks
 * and a rule across both fields.
 */
using System;
using System.Runtime.Serialization;
using ObneNix.Data;

namespace ObneNix.Examples.Data
{
    [Serializable]
    public class ErrorValidationObject : DataObjectBase<ErrorValidationObject>
    {
        public readonly PropertyData RequiredProperty = RegisterProperty("Required", typeof(string), string.Empty);
        public readonly PropertyData RecommendedProperty = RegisterProperty("Recommended", typeof(string), string.Empty);

        public ErrorValidationObject()
        {
        }

        public ErrorValidationObject(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public string Required
        {
            get { return GetValue<string>(RequiredProperty); }
            set { SetValue(RequiredProperty, value); }
        }

        public string Recommended
        {
            get { return GetValue<string>(RecommendedProperty); }
            set { SetValue(RecommendedProperty, value); }
        }

        /// <summary>
        /// A null or empty Recommended only adds a warning, while a null or empty Required adds an
        /// error. ErrorValidationWindow reads HasErrors after Validate.
        /// </summary>
        protected override void ValidateFields()
        {
            if (string.IsNullOrEmpty(Recommended))
            {
                SetFieldWarning(RecommendedProperty, "The recommended property is missing!");
            }

            if (string.IsNullOrEmpty(Required))
            {
                SetFieldError(RequiredProperty, "The required property is missing!");
            }
        }

        protected override void ValidateBusinessRules()
        {
            // Fires only when both are null or empty. For example, Required "" and Recommended ""
            // gives this error on top of the field error on Required, while filling in either
            // field removes this condition.
            if (string.IsNullOrEmpty(Recommended) && string.IsNullOrEmpty(Required))
            {
                SetBusinessRuleError("A combination of field data is not valid, make sure to enter at least one field!");
            }
        }
    }
}
