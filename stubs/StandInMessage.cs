/*
 * Stands in for the OSD message object the viewer's COM server hands to onMessage. Its property
 * getters answer the values it was created with; every other member is not supported.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace DVBViewerServer.StandIn {
    public class StandInMessage : DispatchProxy {
        IDictionary<string, object> values;

        /// <summary>
        /// Creates a message whose getters answer the given values by property name, e.g.
        /// <c>{ ["Subject"] = "text", ["TargetWindowId"] = 2 }</c>.
        /// </summary>
        public static IOSDMessage Create(IDictionary<string, object> values) {
            IOSDMessage message = Create<IOSDMessage, StandInMessage>();
            ((StandInMessage)(object)message).values = values;
            return message;
        }

        protected override object Invoke(MethodInfo targetMethod, object[] args) {
            if (targetMethod.Name.StartsWith("get_") && values.TryGetValue(targetMethod.Name.Substring(4), out object value))
                return value;
            throw new NotSupportedException(targetMethod.Name);
        }
    }
}
