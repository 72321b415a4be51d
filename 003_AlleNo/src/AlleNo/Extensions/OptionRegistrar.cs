/*
 * Passes option-source registration, with its persistence flag, and reset requests made through
 * the interface straight to the static OptionRegistry.
 */
namespace AlleNo.Extensions
{
    internal sealed class OptionRegistrar : IOptionRegistrar
    {
        /// <summary>
        /// Private, so only this class can create instances.
        /// </summary>
        private OptionRegistrar()
        {
        }
        void IOptionRegistrar.Register(IOptionSource source, bool persistent)
        {
            OptionRegistry.Register(source, persistent);
        }
        void IOptionRegistrar.Reset()
        {
            OptionRegistry.Reset();
        }
    }
}
