// Stand-in for the pooling library's dictionary of spawn pools; the game only constructs it.
namespace PathologicalGames
{
    public class SpawnPoolsDict
    {
    }
}
