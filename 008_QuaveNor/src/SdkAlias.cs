// The parts name this SDK's root namespace QuaveNor as "SDK" (SDK.Auth, SDK.Model.*, SDK.Feed.*), as
// 007's AccountLogin and 013's GroupControl spell out with "using SDK = QuaveNor;".
global using SDK = global::QuaveNor;
