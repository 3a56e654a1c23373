// Stand-in for the repository client's connection type: a connection is the repository's URI
// and the user who signs in to it.
namespace com.ibm.team.repository.common
{
    public interface ITeamRepository
    {
        string RepositoryURI { get; }

        string UserId { get; }
    }
}
