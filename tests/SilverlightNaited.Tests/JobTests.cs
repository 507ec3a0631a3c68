using System;
using System.IO;
using SilverlightNaited;
using Xunit;

public class JobTests
{
    [Theory]
    [InlineData("", "", "<MainPage")]
    [InlineData("leht=Tundmatu", "", "<MainPage")]
    [InlineData("leht=GridPaigutus", "", "<GridPaigutus Class=\"SilverlightNaited.GridPaigutus\">\n  <Grid Name=\"LayoutRoot\" />")]
    [InlineData("?leht=GridPaigutus leht=Tervitus", "", "<GridPaigutus")]
    [InlineData("leht=NuppudeLoomine", "", "<Button Content=\"9\" Canvas.Left=\"40\" Canvas.Top=\"160\" />")]
    public void Job(string args, string actions, string shown)
    {
        var output = new StringWriter();
        Console.SetIn(new StringReader(actions));
        Console.SetOut(output);
        new App().Run(args.Split(' ', StringSplitOptions.RemoveEmptyEntries));
        Assert.Contains(shown, output.ToString());
    }
}
