using SharedLayer.Models;
using SharedLayer.Models.CaptainUp;

namespace App.Models
{
    /// <summary>
    /// What the account panel (ContoAdvancedView) shows of the logged user: the name, the
    /// available balance, the gold bonus (only when wagering is on), the balance not yet usable
    /// (limbo) and the gold-bonus points, in hundredths of a euro as the login returns them, and
    /// the user's Captain Up level.
    /// </summary>
    public class LoginDataModel
    {
        public string FullName { get; set; }
        public decimal SaldoDisponibile { get; set; }
        public decimal? SaldoBonusGold { get; set; }
        public decimal? SaldoLimbo { get; set; }
        public int PuntiBonusGold { get; set; }
        public CaptainsUpInfoModel CaptainsUpInfo { get; set; }

        public LoginDataModel(LoginModel user, CaptainUpModel captainUp)
        {
            FullName = user?.Username;
            SaldoDisponibile = user?.Saldo ?? 0;
            SaldoBonusGold = user?.FlagWagering >= 1 ? user.SaldoWagering : (decimal?)null;
            SaldoLimbo = user?.SaldoLimbo;
            PuntiBonusGold = user?.PuntiBonusGold ?? 0;
            CaptainsUpInfo = new CaptainsUpInfoModel(captainUp);
        }
    }

    /// <summary>
    /// The Captain Up level as the account panel reads it: points, current and next level, the
    /// progress towards the next level (0-100) and the points-per-euro multipliers of this level
    /// and of the next. originalPrice tells that the figures come from the user's own Captain Up
    /// data; with none, every figure is zero and the multiplier row stays hidden.
    /// </summary>
    public class CaptainsUpInfoModel
    {
        public int totalPoints { get; set; }
        public string currentLevel { get; set; }
        public string nextLevel { get; set; }
        public double levelPercentage { get; set; }
        public bool originalPrice { get; set; }
        public double multiplierPuntualePerEuro { get; set; }
        public double nextMultiplierPuntualePerEuro { get; set; }

        public CaptainsUpInfoModel(CaptainUpModel captainUp)
        {
            int livello = captainUp?.Livello ?? 0;
            totalPoints = captainUp?.Punti ?? 0;
            currentLevel = livello.ToString();
            nextLevel = (livello + 1).ToString();
            levelPercentage = captainUp?.Percentuale ?? 0;
            originalPrice = captainUp != null;
            multiplierPuntualePerEuro = captainUp?.Moltiplicatore ?? 0;
            nextMultiplierPuntualePerEuro = captainUp?.MoltiplicatoreNextLevel ?? 0;
        }
    }
}
