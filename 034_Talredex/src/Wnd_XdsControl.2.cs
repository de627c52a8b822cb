#pragma warning disable

using System.Windows.Forms;

namespace Talredex
{
}
