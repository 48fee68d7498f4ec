namespace Brimeto.Ssi.Interfaces.Vision.Property
{
    /// <summary>
    /// An imaging property type that names the interface of its properties.
    /// </summary>
    /// <typeparam name="TImagingProperty">The interface of the properties of this type.</typeparam>
    public class ImagingPropertyType<TImagingProperty> : ImagingPropertyType
        where TImagingProperty : IImagingProperty
    {
    }
}
