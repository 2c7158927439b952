/*
 * Sends activation requests for one product to FenriVoService, either synchronously or on a
 * BackgroundWorker thread. The product passed to the constructor fixes the ProductKeys used for
 * major version, description and version detail, and the KeyDetail settings read for user name and
 * key. After an ActivateAsync call, a response whose type is not OK drops the product to the free
 * licence through LicenseManager.
 */
using System;
using System.ComponentModel;
using FenriVo.CommonClasses;
using FenriVo.Toolbox.Products;
using MeldaRel.External;
using MeldaRel.Unsafe;


class ProductActivator
{
    readonly ProductKeys _apiParams;
    readonly eProduct _product;

    internal ProductActivator(eProduct Product)
    {
        _product = Product;
        _apiParams = new ProductKeys(Product);
    }
    internal void ActivateInBackground()
    {

        BackgroundWorker backgroundWorker = new BackgroundWorker();
        backgroundWorker.DoWork += BackgroundWorker_DoWork;
        backgroundWorker.RunWorkerAsync();

    }
    private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {


        FenriVoService licensing = new FenriVoService();
        // This overload sends only the machine id and product values, without user name or key.
        e.Result = licensing.ActivateV3(LicenseManager.GetMachineId(), _apiParams.MajorVersion, _apiParams.ProductDescription, _apiParams.VersionDetail);


    }
    internal ActivateResponse_V3 ActivateNow()
    {

        return DoActivateV3();
    }
    internal void ActivateAsync()
    {


        BackgroundWorker backgroundWorker = new BackgroundWorker();
        backgroundWorker.DoWork += BackgroundWorker_DoWork_GetDetailV3;
        backgroundWorker.RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted_GetDetailV3;
        backgroundWorker.RunWorkerAsync();

    }
    private ActivateResponse_V3 DoActivateV3()
    {
        FenriVoService licensing = new FenriVoService();

        // Settings are loaded fresh on each call, before LicUserName and KeySent are read.
        KeyDetail mySettings = new KeyDetail(_product);

        mySettings.Load();
      
        return licensing.ActivateV3(mySettings.LicUserName(), mySettings.KeySent(), LicenseManager.GetMachineId(), _apiParams.MajorVersion, _apiParams.ProductDescription, _apiParams.VersionDetail);

    }

    /// <summary>
    /// Sends the same request as DoActivateV3, but with the caller-supplied Major and VersionDetail
    /// in place of the product's own values.
    /// </summary>
    internal ActivateResponse_V3 ActivateForVersion(int Major, string VersionDetail)
    {
        FenriVoService licensing = new FenriVoService();

        KeyDetail mySettings = new KeyDetail(_product);

        mySettings.Load();

        return licensing.ActivateV3(mySettings.LicUserName(), mySettings.KeySent(), LicenseManager.GetMachineId(), Major, _apiParams.ProductDescription, VersionDetail);

    }
    private void BackgroundWorker_DoWork_GetDetailV3(object sender, DoWorkEventArgs e)
    {
        e.Result = DoActivateV3();
    }
    private void BackgroundWorker_RunWorkerCompleted_GetDetailV3(object sender, RunWorkerCompletedEventArgs e)
    {
        // Any ReponseType other than OK, whatever its message, reports eLicenseType.Free for this
        // product's code.
        if (((ActivateResponse_V3)e.Result).ReponseType != ResponseType.OK)
            LicenseManager.RaiseLicenseChanged(eLicenseType.Free, ProductMapper.GetProductCodeFromProduct(_product), false);


    }



}
