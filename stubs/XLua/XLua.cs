// Stand-in for the XLua plug-in: the scripts only name its namespace.
namespace XLua
{
}
