/*
 * Pairs a DependencyType with a DependencyHandler; the constructor sets both once and the
 * properties expose them read-only.
 */
using System;

namespace phoenix_cpservices.Dependency
{
	public class DependencyInfo
	{
		private DependencyType type;
		private DependencyHandler handler;

		public DependencyInfo(DependencyType type, DependencyHandler handler)
		{
			this.type = type;
			this.handler = handler;
		}

		public DependencyType Type
		{
			get
			{
				return type;
			}
		}

		public DependencyHandler Handler
		{
			get
			{
				return handler;
			}
		}
	}
}
