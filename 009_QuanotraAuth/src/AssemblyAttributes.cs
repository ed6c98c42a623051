using Quanotra.Net.Utilities;

// Lets RuntimeTypeResolver find the [RuntimeType] policy types of this assembly.
[assembly: ContainsRuntimeTypes]
