/*
 * Defines a WCF service class whose one contract operation does nothing; GetData has no
 * OperationContract, so the service does not expose it.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Web;

[ServiceContract(Namespace = "")]
[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
public class Service
{
    [OperationContract]
    public void DoWork()
    {
        return;
    }

    public string GetData(string value) {
        string resp = "";

        resp = string.Format("You entered: {0}", value);

        return resp;
    }
}
