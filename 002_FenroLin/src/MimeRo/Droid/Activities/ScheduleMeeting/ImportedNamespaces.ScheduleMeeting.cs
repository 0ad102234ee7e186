// Namespaces the meeting parts import that hold nothing they use.
namespace FenroLin.Enums { }
namespace FenroLin.Bridge.RequestDataModels.ScheduleMeetingRoom { }
