using System.IO;

namespace RENLEREN.Common
{
    /// <summary>
    /// A text file and the text read from it.
    /// </summary>
    public class ArquivoTexto
    {
        public ArquivoTexto(FileInfo arquivo, string conteudo)
        {
            Arquivo = arquivo;
            Conteudo = conteudo;
        }

        public FileInfo Arquivo { get; private set; }

        public string Conteudo { get; private set; }
    }
}
