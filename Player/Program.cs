using System;

public static class Program
{
    public static int Main(string[] args)
    {
        Console.WriteLine("Player: the game's start is not joined yet.");
        return 0;
    }
}
