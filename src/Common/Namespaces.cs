// Namespaces that the first commit's files import but use nothing from yet; declared here so the `using` lines resolve.
namespace Quest.Tuning.Common.ConfigurationOption { }
namespace Quest.Tuning.Common.Options { }
namespace Quest.Tuning.SQLSvr.Common.Business { }
namespace Quest.Tuning.MessageBox { }
