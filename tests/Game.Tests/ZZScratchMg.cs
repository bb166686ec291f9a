using UnityEngine;
using Xunit;
public class ZZScratchMg
{
    [Fact]
    public void Casino()
    {
        Sitzung.Starten();
        UnityEngine.SceneManagement.SceneManager.LoadScene(8, UnityEngine.SceneManagement.LoadSceneMode.Additive);
        Sitzung.Befehl("frames 5");
        Menu menu = Object.FindObjectOfType<Menu>();
        System.Console.Error.WriteLine("MENU " + (menu != null));
        menu.StartBlackJack();
        Sitzung.Befehl("frames 200");
        var bj = Object.FindObjectOfType<BlackJackBets>();
        System.Console.Error.WriteLine("BAL " + bj.GetPlayer().GetBalance());
        bj.AddBet();
        System.Console.Error.WriteLine("BET " + bj.GetBet() + " BAL " + bj.GetPlayer().GetBalance());
        Object.FindObjectOfType<BlackJack>().Stand_Pressed();
        Sitzung.Befehl("frames 400");
        System.Console.Error.WriteLine("BAL " + bj.GetPlayer().GetBalance());
        menu.StartRoulette();
        Sitzung.Befehl("frames 200");
        Sitzung.Befehl("clickat 960 300");
        var rb = Object.FindObjectOfType<RouletteBets>();
        System.Console.Error.WriteLine("RBET " + rb.GetTotalBet() + " n " + rb.GetCurrentBets().Count);
        Object.FindObjectOfType<Roulette>().Spin();
        Sitzung.Befehl("frames 600");
        System.Console.Error.WriteLine("POP " + Object.FindObjectOfType<RouletteHandler>().IsPopUpOpen() + " BAL " + bj.GetPlayer().GetBalance());
        System.Console.Error.WriteLine("EXC " + UnityEngine.StandIn.Player.ExceptionCount);
    }
}
