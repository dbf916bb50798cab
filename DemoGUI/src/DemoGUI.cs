using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace IxroRia
{
    class Demo : Window, IDemo
    {
        private IDemoLib demo;
        private Button _button = new Button();
        private ListBox _listbox = new ListBox();

        Demo()
        {
            /*
             * Abstract Factory pattern is applied here, each abstract factory class has a virtual create 
             * function to create the platform-specific factory and returns an abstract base class, which I 
             * used it.
             */
            AbstractDemoFactory factory = new DemoFactory();
            // The factory receives this window before any controls are built; the returned object
            // may call back into Add or Clear only after the constructor finishes.
            demo = factory.Create(this);

            Title = "IxroRia";

            this.Height = 500;
            this.Width = 1000;
            Grid grid = new Grid();
            this.Content = grid;
            grid.Margin = new Thickness(20);
            RowDefinition row;
            row = new RowDefinition();
            grid.RowDefinitions.Add(row);
            row = new RowDefinition();
            // Row 1 is fixed at 100 pixels for the button; row 0 takes the remaining height for
            // the message list.
            row.Height = new GridLength(100);
            grid.RowDefinitions.Add(row);

            // add list of messages to row 0
            grid.Children.Add(_listbox);
            Grid.SetRow(_listbox, 0);

            // add button to row 1
            TextBlock btext = new TextBlock();
            btext.Text = "Clickme!";
            btext.FontSize = 24;
            btext.FontWeight = FontWeights.Bold;
            _button.Content = btext;
            _button.Click += Button_OnClick;
            grid.Children.Add(_button);
            Grid.SetRow(_button, 1);
        }

        // insert an item at the top of the display pane
        public void Add(string item)
        {
            TextBlock tbitem = new TextBlock();
            tbitem.FontWeight = FontWeights.Normal;
            tbitem.FontFamily = new FontFamily("Tahoma");
            tbitem.FontSize = 18;
            tbitem.Text = item;
            // Inserting at index 0 keeps the newest message at the top of the list.
            _listbox.Items.Insert(0, tbitem);
        }

        // clear all items in display pane
        public void Clear()
        {
            _listbox.Items.Clear();
        }


        /*
         * Main process click event
         */
        private void Button_OnClick(object sender, RoutedEventArgs args)
        {
            demo.Display();
        }
        /*
         * The main function runs the window.
         */
        [STAThread]
        static void Main(string[] args)
        {
            // Run blocks until the window closes, so the trailing console write happens only after
            // exit.
            Application app = new Application();
            app.Run(new Demo());
            Console.Write("\n\n");
        }
    }
    public static class Utility
    {
        /*
         * This function is used to beautify the title
         */
        public static void Title(this string title, char underlineChar = '=')
        {
            Console.Write("\n  {0}", title);
            // The underline is two characters longer than the title because the title line starts
            // with two spaces, e.g. "Run" gives five '=' under a line of width five.
            Console.Write("\n {0}\n", new string(underlineChar, title.Length + 2));
        }
    }
}
