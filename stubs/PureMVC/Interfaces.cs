// Stand-in for the PureMVC framework: the scripts only name its namespace.
namespace PureMVC.Interfaces
{
}
