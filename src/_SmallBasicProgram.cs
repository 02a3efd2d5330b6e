/// <summary>
/// Runs a text-window game alongside three buttons. One click handler is registered first. The user
/// is then greeted by name and told their age plus ten, and coin-flip instructions are printed. The
/// handler and _Main share the static fields. When the flip button is clicked, the handler stores a
/// random 1 or 2 in side, and _Main prints side after a final Read.
/// </summary>
internal sealed class _SmallBasicProgram
{
    private static Microsoft.SmallBasic.Library.Primitive buttontails;
    private static Microsoft.SmallBasic.Library.Primitive button1;
    private static Microsoft.SmallBasic.Library.Primitive buttonheads;
    private static Microsoft.SmallBasic.Library.Primitive lastbutton;
    private static Microsoft.SmallBasic.Library.Primitive name;
    private static Microsoft.SmallBasic.Library.Primitive age;
    private static Microsoft.SmallBasic.Library.Primitive side;

    internal static void _Main()
    {
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
        buttontails = Microsoft.SmallBasic.Library.Controls.AddButton("Pick Tails", 150, 50);
        button1 = Microsoft.SmallBasic.Library.Controls.AddButton("Flip The Coin", 50, 50);
        buttonheads = Microsoft.SmallBasic.Library.Controls.AddButton("Pick Heads", 250, 50);
        // Registered before the prompts so the handler is already attached while the program waits
        // on Read calls.
        Microsoft.SmallBasic.Library.Controls.ButtonClicked += buttclicked;
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("Hello, what is your name?");
        name = Microsoft.SmallBasic.Library.TextWindow.Read();
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("Welcome " + name + "!");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("How old are you?");
        age = Microsoft.SmallBasic.Library.TextWindow.ReadNumber();
        // The parentheses add numerically before string concatenation, so an age of 25 prints 35.
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("Guess what? You will be " + (age + 10) + " in 10 years time!");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine(" ");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("Lets play a game... Flip the coin!");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("First type in 'Heads' or 'Tails'");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("Then when you are ready press the 'Flip The Coin' button!");
        // The typed text is discarded; this only waits until Enter is pressed.
        Microsoft.SmallBasic.Library.TextWindow.Read();
        // Prints whatever the latest flip stored, or an empty value if no flip happened.
        Microsoft.SmallBasic.Library.TextWindow.WriteLine(side);
        Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
    }
    internal static void buttclicked()
    {
        lastbutton = Microsoft.SmallBasic.Library.Controls.LastClickedButton;
        // The Primitive comparison result must be converted before an if can test it.
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(lastbutton == button1)) 
        {
            // Returns 1 or 2.
            side = Microsoft.SmallBasic.Library.Math.GetRandomNumber(2);
        }
    }
}
