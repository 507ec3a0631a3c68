/*
 * Runs the app once per case against the Silverlight stub, feeding scripted user actions through
 * standard input and checking that the printed XAML or console messages contain an expected
 * fragment.
 */
using System;
using System.IO;
using Xunit;

public class JobTests
{
    [Theory]
    [InlineData("", "", "<MainPage")]
    [InlineData("leht=Tundmatu", "", "<MainPage")]
    [InlineData("?leht=GridPaigutus leht=Tervitus", "", "GridPaigutus\">\n  <Grid")]
    [InlineData("leht=NuppudeLoomine", "", "\"9\" Canvas.Left=\"40\" Canvas.Top=\"160\"")]
    [InlineData("leht=Arvutus", "type txtSentimeetrid 10\nclick Teisenda", "Text=\"3.94\"")]
    [InlineData("leht=Arvutus", "click Teisenda", "Eval: throw new Error(\"Unhandled Error in Silverlight Application")]
    [InlineData("leht=Tervitus", "click Tervita", "MessageBox: Tere!")]
    [InlineData("leht=GridJaStack", "type txteesnimi Mari\nclick Tervita", "MessageBox: Tere, Mari")]
    [InlineData("leht=NuppudeLoomine", "click 1\nclick 9", "Text=\"19\"")]
    [InlineData("leht=NupudLouendil", "type txttollid 2\nclick Teisenda", "Text=\"5.08\"")]
    [InlineData("leht=RuuduLoomine", "mouse 30 40", "\"Red\" Width=\"20\" Height=\"20\" Canvas.Left=\"30\" Canvas.Top=\"40\"")]
    [InlineData("leht=RuuduHiir", "mouse 30 40\nmouse 35 45", "Green\" Width=\"20\" Height=\"20\" Canvas.Left=\"30\" Canvas.Top=\"40\" />\n    <Rectangle Fill=\"Red\"")]
    [InlineData("leht=RuuduLiikumine", "wait 1000", "Canvas.Left=\"10\"")]
    public void Job(string args, string actions, string shown)
    {
        var output = new StringWriter();
        Console.SetIn(new StringReader(actions));
        Console.SetOut(output);
        // Arguments are split on spaces; one starting with ? goes into the query string and the
        // rest become startup init parameters, so "?leht=GridPaigutus leht=Tervitus" sets both,
        // and that case expects the GridPaigutus page in the output.
        new SilverlightNaited.App().Run(args.Split(' ', StringSplitOptions.RemoveEmptyEntries));
        Assert.Contains(shown, output.ToString());
    }
}
