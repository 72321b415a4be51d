/*
 * Extends mafjcu with a mafjba value that is given at construction and exposed read-only.
 */
namespace AlleNo.Extensions;


internal sealed class mafiyl : mafjcu
{
    private readonly mafjba data;

    internal mafiyl(string name, bool flag, string value, mafjba data)
        : base(name, flag, value)
    {
        this.data = data;
    }

    internal mafjba vlhwno => this.data;
}
