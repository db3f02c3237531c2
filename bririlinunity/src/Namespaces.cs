// using だけされる名前空間。
// 空の名前空間はアセンブリに残らず、別アセンブリ (form) から using できないので、型を1つずつ置く。
namespace bririlin.common.data { internal static class Marker { } }
namespace bririlin.common.game { internal static class Marker { } }
namespace bririlin.unity.ui.parts { internal static class Marker { } }
namespace bririlin.unity.util.net { internal static class Marker { } }
namespace bririlin.unity.sound { internal static class Marker { } }
namespace bririlin.unity.map { internal static class Marker { } }
namespace bririlin.unity.ad { internal static class Marker { } }
