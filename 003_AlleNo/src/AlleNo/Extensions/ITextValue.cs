/*
 * Contract for an object that exposes one readable and writable text string.
 */
using System;

namespace AlleNo.Extensions
{
    interface ITextValue
    {
        String Text { get; set; }
    }
}
