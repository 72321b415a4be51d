/*
 * Holds a format provider and a throw-on-error flag fixed at construction, plus a conversion
 * descriptor that each instance creates for itself.
 */
namespace AlleNo.Extensions;

internal sealed class PropertyConfiguration
{
    private readonly IFormatProvider _provider;
    private readonly bool _throwOnError;
    private readonly PropertyDescriptor _descriptor;

    internal PropertyConfiguration(IFormatProvider provider, bool throwOnError)
    {
        _provider = provider;
        _throwOnError = throwOnError;
        // Built from an empty string, never from the provider.
        _descriptor = new PropertyDescriptor(string.Empty);
    }

    internal IFormatProvider FormatProvider => _provider;

    internal bool ThrowOnError => _throwOnError;

    internal PropertyDescriptor ConversionDescriptor => _descriptor;

    internal bool Empty => FormatProvider == null && ThrowOnError == false && ConversionDescriptor == null;

    internal void ResetFormatProvider()
    {
        // Resets the descriptor's culture only; _provider stays unchanged.
        _descriptor.ResetFormatProviderCulture();
    }
}
