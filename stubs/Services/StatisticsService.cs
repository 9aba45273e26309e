// Stand-in for the game's statistics server, which only a field names.
namespace EVL.Services
{
    public class StatisticsService
    {
    }
}
