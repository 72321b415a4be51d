/*
 * Takes a snapshot of another udrmcw at construction, copying its assembly, date and text values
 * but replacing ukumnm with a fixed text from udrmer.kmpgxr.
 */
using System;
using System.Reflection;

namespace AlleNo.Extensions;

internal class udrmby : udrmcw
{
    private readonly Assembly assembly;
    private readonly DateTime date;
    private readonly string constantText;
    private readonly string inheritedText;
    private readonly string firstText;
    private readonly string secondText;
    private readonly string thirdText;
    private readonly string fourthText;

    public Assembly ukumnk => assembly;
    public DateTime ukumnl => date;
    public string ukumnm => constantText;
    public string bddekj => inheritedText;
    public string ukumnn => firstText;
    public string ukumno => secondText;
    public string ukumnp => thirdText;
    public string ukumnq => fourthText;

    public udrmby(udrmcw source)
    {
        assembly = source.ukumnk;
        date = source.ukumnl;
        constantText = udrmer.kmpgxr(54281);
        // The source's ukumnm is not lost: it is kept and exposed through bddekj.
        inheritedText = source.ukumnm;
        firstText = source.ukumnn;
        secondText = source.ukumno;
        thirdText = source.ukumnp;
        fourthText = source.ukumnq;
    }
}
