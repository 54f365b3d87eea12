/*
 * Wraps a PropertyDescriptor so a property grid can show another label and help text. Only
 * DisplayName and Description consult a GlobalizedPropertyAttribute on the wrapped property; type,
 * read-only state and every value operation pass straight to the wrapped descriptor, so the
 * wrapper changes what is shown, not what is read or written.
 */
using System;
using System.ComponentModel;

namespace GlobalizedPropertyGrid
{
    /// <summary>
    /// 包装一个属性：有 GlobalizedPropertyAttribute 时用它的名称和说明显示
    /// </summary>
    public class GlobalizedPropertyDescriptor : PropertyDescriptor
    {
        private PropertyDescriptor basePropertyDescriptor;

        public GlobalizedPropertyDescriptor(PropertyDescriptor basePropertyDescriptor)
            : base(basePropertyDescriptor)
        {
            this.basePropertyDescriptor = basePropertyDescriptor;
        }

        private GlobalizedPropertyAttribute Globalized
        {
            // Looked up again on each access from the wrapped descriptor's attributes; null when
            // the property carries none, which is why both getters test for null first.
            get { return (GlobalizedPropertyAttribute)basePropertyDescriptor.Attributes[typeof(GlobalizedPropertyAttribute)]; }
        }

        public override string DisplayName
        {
            // An attribute with an empty Name falls back to the wrapped name, so an attribute may
            // set only a Description: Name "" with Description "Speed" shows the base name with
            // help text Speed.
            get { return Globalized != null && Globalized.Name != "" ? Globalized.Name : basePropertyDescriptor.DisplayName; }
        }

        public override string Description
        {
            get { return Globalized != null && Globalized.Description != "" ? Globalized.Description : basePropertyDescriptor.Description; }
        }

        public override Type ComponentType
        {
            get { return basePropertyDescriptor.ComponentType; }
        }

        public override bool IsReadOnly
        {
            get { return basePropertyDescriptor.IsReadOnly; }
        }

        public override Type PropertyType
        {
            get { return basePropertyDescriptor.PropertyType; }
        }

        public override bool CanResetValue(object component)
        {
            return basePropertyDescriptor.CanResetValue(component);
        }

        public override object GetValue(object component)
        {
            return basePropertyDescriptor.GetValue(component);
        }

        public override void ResetValue(object component)
        {
            basePropertyDescriptor.ResetValue(component);
        }

        public override void SetValue(object component, object value)
        {
            basePropertyDescriptor.SetValue(component, value);
        }

        public override bool ShouldSerializeValue(object component)
        {
            return basePropertyDescriptor.ShouldSerializeValue(component);
        }
    }
}
