// Stand-in for the library that the program calls: the console and a Windows Forms window.
using System;
using System.Threading;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
    public struct Primitive
    {
        private string value;
        public static implicit operator Primitive(string value)
        {
            return new Primitive { value = value };
        }
        public static implicit operator Primitive(double value)
        {
            return value.ToString();
        }
        public static Primitive operator +(Primitive left, Primitive right)
        {
            double x, y;
            if (double.TryParse(left.value, out x) && double.TryParse(right.value, out y))
                return x + y;
            return left.value + right.value;
        }
        public static Primitive operator ==(Primitive left, Primitive right)
        {
            return left.value == right.value ? "True" : "False";
        }
        public static Primitive operator !=(Primitive left, Primitive right)
        {
            return left.value != right.value ? "True" : "False";
        }
        public static bool ConvertToBoolean(Primitive primitive)
        {
            return primitive.value == "True";
        }
        public override string ToString()
        {
            return value;
        }
    }
    public static class TextWindow
    {
        public static void WriteLine(Primitive data)
        {
            Console.WriteLine(data);
        }
        public static Primitive Read()
        {
            return Console.ReadLine();
        }
        public static Primitive ReadNumber()
        {
            double number;
            // This stub reads whole lines and silently drops any that fail to parse, unlike the
            // library, which accepts only numeric keystrokes as they are typed.
            while (!double.TryParse(Console.ReadLine(), out number)) { }
            return number;
        }
        public static void PauseIfVisible()
        {
            // This stub always prints the prompt and waits for a key, unlike the library, which
            // waits only when the text window is already showing.
            Console.WriteLine("Press any key to continue...");
            if (Console.IsInputRedirected)
                Console.Read();
            else
                Console.ReadKey(true);
        }
    }
    public static class Math
    {
        private static readonly Random random = new Random();
        public static Primitive GetRandomNumber(int maxNumber)
        {
            return random.Next(1, maxNumber + 1);
        }
    }
    public static class Controls
    {
        public static Primitive LastClickedButton;
        public static event Action ButtonClicked;
        public static Primitive AddButton(Primitive caption, int left, int top)
        {
            Form window = Internal.SmallBasicApplication.Window;
            Primitive name = "Button" + window.Controls.Count;
            Button button = new Button { Text = caption.ToString(), Left = left, Top = top, AutoSize = true };
            button.Click += delegate { LastClickedButton = name; ButtonClicked?.Invoke(); };
            window.Invoke((MethodInvoker)delegate { window.Controls.Add(button); });
            return name;
        }
    }
}

namespace Microsoft.SmallBasic.Library.Internal
{
    public static class SmallBasicApplication
    {
        internal static Form Window;
        public static void BeginProgram()
        {
            ManualResetEvent shown = new ManualResetEvent(false);
            Window = new Form { Width = 400 };
            Window.Load += delegate { shown.Set(); };
            new Thread(() => Application.Run(Window)).Start();
            shown.WaitOne();
        }
        public static void EndProgram()
        {
            Window.Invoke((MethodInvoker)Window.Close);
        }
    }
}
