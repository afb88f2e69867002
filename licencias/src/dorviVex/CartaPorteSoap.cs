using System.ServiceModel;
using System.Threading.Tasks;

namespace licencias.dorviVex {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="dorviVex.CartaPorteSoap")]
    public partial interface CartaPorteSoap {
        
        [OperationContractAttribute(Action="http://tempuri.org/Timbres", ReplyAction="*")]
        licencias.dorviVex.TimbresResponse Timbres(licencias.dorviVex.TimbresRequest request);
        
        [OperationContractAttribute(Action="http://tempuri.org/Timbres", ReplyAction="*")]
        System.Threading.Tasks.Task<licencias.dorviVex.TimbresResponse> TimbresAsync(licencias.dorviVex.TimbresRequest request);
    }
}
