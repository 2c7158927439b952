/*
 * Sends license activation requests for one product to the licensing web service and passes each
 * reply to ActivationResponse subscribers. PhoneHome sends only the encrypted MAC address, while
 * Activate_ASync and Activate_Sync also send the user name and key loaded through KeyDetail. Both
 * async paths run the request on a BackgroundWorker and raise the event from its completion
 * handler. Only the keyed async path also announces through LicenseAction that the product has
 * lost pro status when the reply marks the key invalid.
 */
using System.ComponentModel;

namespace MeldaRel.External
{
	public class Activation
	{
		public delegate void dActivateResponse(ActivateResponse activateResponse);

		/// <summary>
		/// Raised only by the two async completion handlers; with no subscriber the reply is
		/// dropped.
		/// </summary>
		public event dActivateResponse ActivationResponse;

		private MeldaRel.Unsafe.eProduct _MyProduct;

		private ProductKeys _ProductKeys;

		public Activation(MeldaRel.Unsafe.eProduct Product)
		{
			this._MyProduct = Product;
			// ProductKeys supplies the major version, description and version detail that go with
			// every request.
			this._ProductKeys = new ProductKeys(Product);
		}

		public void PhoneHome()
		{
			BackgroundWorker bw = new BackgroundWorker();
			bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.PhoneHome_RunWorkerCompleted);
			bw.DoWork += new DoWorkEventHandler(this.PhoneHome_DoWork);
			// RunWorkerAsync returns at once and DoWork runs on a pool thread; when started from a
			// thread with a synchronization context, such as a WinForms UI thread,
			// RunWorkerCompleted runs back on that thread.
			bw.RunWorkerAsync();
		}

		private void PhoneHome_DoWork(object sender, DoWorkEventArgs e)
		{
			FenriVoService client = new FenriVoService();

            CLLicense LIC = new CLLicense(this._MyProduct);
            string MacAddress = LIC.MacAddressEncrypted();
            
			e.Result = client.ActivateAFreeProduct(MacAddress, this._ProductKeys.MajorVersion, this._ProductKeys.ProductDescription, this._ProductKeys.VersionDetail);
		}

		private void PhoneHome_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Reading e.Result rethrows if DoWork threw, so an error raised while building the
			// request surfaces here rather than as a response.
			ActivateResponse result = (ActivateResponse)e.Result;
			if (ActivationResponse != null)
			{
				this.ActivationResponse(result);
			}
		}

		private ActivateResponse MyActivate()
		{
			FenriVoService client = new FenriVoService();
			KeyDetail MyKeyDetail = new KeyDetail(this._MyProduct);
			MyKeyDetail.Load();
			CLLicense LIC = new CLLicense(this._MyProduct);
			string MacAddress = LIC.MacAddressEncrypted();

			return client.Activate(MyKeyDetail.LicUserName(), MyKeyDetail.KeySent(), MacAddress, this._ProductKeys.MajorVersion, this._ProductKeys.ProductDescription, this._ProductKeys.VersionDetail);
		}

		private void MyActivate_DoWork(object sender, DoWorkEventArgs e)
		{
			e.Result = MyActivate();
		}

		private void MyActivate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			ActivateResponse result = (ActivateResponse)e.Result;
			if (ActivationResponse != null)
			{
				this.ActivationResponse(result);
			}


            // The event fires first, so subscribers see the reply before the announcement clears
            // the pro flag in every subscribed CLLicense.
            if (result.IsKeyValid == false)
            {
               LicenseAction.AnnounceGoProChange(false, _MyProduct );
            }




		}

		/// <summary>
		/// Blocks the caller until the HTTP reply arrives, and neither raises ActivationResponse
		/// nor announces a status change.
		/// </summary>
		public ActivateResponse Activate_Sync()
		{
			return this.MyActivate();
		}

		public void Activate_ASync()
		{
			BackgroundWorker bw = new BackgroundWorker();
			bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.MyActivate_RunWorkerCompleted);
			bw.DoWork += new DoWorkEventHandler(this.MyActivate_DoWork);
			bw.RunWorkerAsync();
		}
	}
}
