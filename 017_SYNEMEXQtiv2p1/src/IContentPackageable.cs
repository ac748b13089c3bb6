/*
 * One method, for types that can return a ContentPackage.
 */
namespace SYNEMEX.Qtiv2p1
{
    public interface IContentPackageable
    {
        ContentPackage GetContentPackage();
    }
}
