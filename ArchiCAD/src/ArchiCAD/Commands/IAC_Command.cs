/*
 * A command that takes no arguments and returns its outcome as an untyped object task.
 */
using ArchiCAD;
using System.Net.Http;
using System.Threading.Tasks;

namespace ArchiCAD.Commands
{
    public interface IAC_Command
    {
        Task<object> Execute();
    }
}
