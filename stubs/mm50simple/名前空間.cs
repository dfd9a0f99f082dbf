// Stand-in for host namespaces that 004 imports and takes nothing from (an empty namespace does not cross assemblies, so each holds one internal type).
namespace Norrevo.Multimarker.mm80Plg基底 { static class 名前空間 { } }
namespace mm50toolbox.ControlEx { static class 名前空間 { } }
