// Stand-in for the Soomla plug-in: its root namespace (the game imports it; nothing of it is called).
namespace Soomla
{
}
