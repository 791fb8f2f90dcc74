/*
 * Contract for a license check against a release date and for the shop address; UpdaterData holds
 * one.
 */
namespace CookieBannerGeneratorLogic.Update
{
    using System;

    public interface IUpdateLicenseCheck
    {
        bool CheckLicenseReleaseDate(DateTime date);

        string ShopUrl();
    }
}
