/*
 * Encodes or prices a symbol by walking a tree of gfvfvp models stored in a flat array. At each
 * step one bit of the symbol goes to the model at the current node, and the next node is the
 * current one shifted and joined with that bit. The constructor sizes the array from numBitLevels,
 * and Init resets every entry before use. Encode and GetPrice take bits at a falling bitIndex,
 * while both ReverseGetPrice versions read the symbol's low end and shift it right each step.
 */
namespace AlleNo.Extensions;

internal struct BitTreeEncoder
{
    private gfvfvp[] models;
    private int numBitLevels;

    public BitTreeEncoder(int numBitLevels)
    {
        this.numBitLevels = numBitLevels;
        // The length is gfviii.cnjjhw(0) shifted by the masked level count, so every node index
        // the walks reach must stay below it.
        models = new gfvfvp[gfviii.cnjjhw(0) << (numBitLevels & gfviii.cnjjhw(65))];
    }

    public void Init()
    {
        for (uint index = (uint)gfviii.cnjjhw(0);
             (long)(ulong)index < gfviii.cnjjhw(0) << (numBitLevels & gfviii.cnjjhw(65));
             index += (uint)gfviii.cnjjhw(0))
        {
            models[(int)index].phmejn();
        }
    }

    public void Encode(gfvfvo rangeEncoder, uint symbol)
    {
        uint bit = default;
        uint node = (uint)gfviii.cnjjhw(0);
        int bitIndex = numBitLevels;

        while (bitIndex > gfviii.cnjjhw(1))
        {
            bitIndex -= gfviii.cnjjhw(0);
            bit = symbol >> (bitIndex & gfviii.cnjjhw(65)) & (uint)gfviii.cnjjhw(0);
            models[(int)node].phmejo(rangeEncoder, bit);
            node = node << gfviii.cnjjhw(0) | bit;
        }
    }

    public uint GetPrice(uint symbol)
    {
        uint node = default;
        int bitIndex = default;
        uint bit = default;
        uint price = (uint)gfviii.cnjjhw(1);

        bitIndex = numBitLevels;
        node = (uint)gfviii.cnjjhw(0);

        while (bitIndex > gfviii.cnjjhw(1))
        {
            bitIndex -= gfviii.cnjjhw(0);
            bit = symbol >> (bitIndex & gfviii.cnjjhw(65)) & (uint)gfviii.cnjjhw(0);
            // The walk follows the same node path as Encode, so the summed price covers the bits
            // Encode would emit.
            price += models[(int)node].phmejp(bit);
            node = (node << gfviii.cnjjhw(0)) + bit;
        }

        return price;
    }

    public uint ReverseGetPrice(uint symbol)
    {
        uint node = default;
        int bitIndex = default;
        uint price = (uint)gfviii.cnjjhw(1);

        bitIndex = numBitLevels;
        node = (uint)gfviii.cnjjhw(0);

        while (bitIndex > gfviii.cnjjhw(1))
        {
            uint bit = symbol & (uint)gfviii.cnjjhw(0);
            price += models[(int)node].phmejp(bit);
            node = node << gfviii.cnjjhw(0) | bit;
            symbol = symbol >> gfviii.cnjjhw(0);
            bitIndex -= gfviii.cnjjhw(0);
        }

        return price;
    }

    /// <summary>
    /// Reads models at startIndex plus node, so several trees can share one array; the caller keeps
    /// those indices within bounds.
    /// </summary>
    public static uint ReverseGetPrice(gfvfvp[] models, uint startIndex, int numBitLevels, uint symbol)
    {
        uint price = (uint)gfviii.cnjjhw(1);
        uint node = (uint)gfviii.cnjjhw(0);
        int bitIndex = numBitLevels;

        while (bitIndex > gfviii.cnjjhw(1))
        {
            uint bit = symbol & (uint)gfviii.cnjjhw(0);
            symbol = symbol >> gfviii.cnjjhw(0);
            price += models[(int)(startIndex + node)].phmejp(bit);
            node = node << gfviii.cnjjhw(0) | bit;
            bitIndex -= gfviii.cnjjhw(0);
        }

        return price;
    }
}
