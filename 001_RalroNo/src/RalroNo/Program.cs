using System;

namespace RalroNo
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args) { }
    }
}
