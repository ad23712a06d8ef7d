/*
 * Keeps an in-memory list of TeleRobotTarget entries, each identified by an object_type together
 * with either an index or a name. IsNew and the two GetTarget overloads search the list linearly
 * and use the first entry whose type and key match. GetTarget appends a fresh entry when none
 * matches, while AddTarget always appends a fully set-up entry without looking for an existing
 * one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FenreNo
{
    public class TeleRobotTargetList
    {
        public List<TeleRobotTarget> Targets = new List<TeleRobotTarget>();

        public TeleRobotTargetList()
        {
        }

        /// <summary>
        /// Returns true when the loop runs past the end without a match, which includes an empty
        /// list.
        /// </summary>
        public bool IsNew(object_type ObjectType, int ObjectIndex)
        {
            int i;
            for (i = 0; i < Targets.Count; i++)
            {
                if (Targets[i].TargetObjectType == ObjectType && Targets[i].TargetObjectIndex == ObjectIndex)
                {
                    break;
                }
            }
            if (i == Targets.Count)
            {
                return true;
            }
            return false;
        }

        // Return true if the target is the last one of the list, otherwise false
        public bool GetTarget(ref TeleRobotTarget Target, object_type ObjectType, int ObjectIndex)
        {
            // Found entries give false. A miss creates and appends a new target, so true means the
            // returned target was just added.
            int i;
            for (i = 0; i < Targets.Count; i++)
            {
                if (Targets[i].TargetObjectType == ObjectType && Targets[i].TargetObjectIndex == ObjectIndex)
                {
                    Target = Targets[i];
                    return false;
                }
            }
            // The new entry gets only its type and index, without a type name, before it is
            // appended and handed back.
            Target = new TeleRobotTarget();
            Target.TargetObjectType = ObjectType;
            Target.TargetObjectIndex = ObjectIndex;
            Targets.Add(Target);
            return true;
        }

        /// <summary>
        /// Matches by name with ==, an ordinal, case-sensitive comparison. Returns false for an
        /// existing entry and true after creating one.
        /// </summary>
        public bool GetTarget(ref TeleRobotTarget Target, object_type ObjectType, string ObjectName)
        {
            int i;
            for (i = 0; i < Targets.Count; i++)
            {
                if (Targets[i].TargetObjectType == ObjectType && Targets[i].TargetObjectName == ObjectName)
                {
                    Target = Targets[i];
                    return false;
                }
            }
            Target = new TeleRobotTarget();
            Target.TargetObjectType = ObjectType;
            // Display type name: one text for CAMERA, one for ARM, and this default for every
            // other type.
            Target.TargetObjectTypeName = "其他物体";
            if (ObjectType == object_type.CAMERA)
            {
                Target.TargetObjectTypeName = "相机";
            }
            if (ObjectType == object_type.ARM)
            {
                Target.TargetObjectTypeName = "机械臂";
            }
            Target.TargetObjectName = ObjectName;
            Targets.Add(Target);
            return true;
        }

        /// <summary>
        /// Appends even if an entry with the same type and name exists. GetTarget then keeps
        /// returning the earlier entry, since it stops at the first match. Always returns true.
        /// </summary>
        public bool AddTarget(object_type ObjectType, string ObjectName, short ObjectID)
        {
            TeleRobotTarget Target = new TeleRobotTarget();
            Target.TargetObjectType = ObjectType;
            Target.TargetObjectTypeName = "其他物体";
            if (ObjectType == object_type.CAMERA)
            {
                Target.TargetObjectTypeName = "相机";
            }
            if (ObjectType == object_type.ARM)
            {
                Target.TargetObjectTypeName = "机械臂";
            }
            Target.TargetObjectName = ObjectName;
            Target.TargetData.ObjectID = ObjectID;
            Targets.Add(Target);

            Target.IfInited = true;
            // Only OTHER targets get IfHTY set: IDs 1001 to 1005 inclusive give true, so 1003 is
            // true and 1006 is false. For other types MovingPath.IfHTY is left as the new target
            // created it.
            if (ObjectType == object_type.OTHER)
            {
                if (ObjectID >= 1001 && ObjectID <= 1005)
                {
                    Target.MovingPath.IfHTY = true;
                }
                else
                {
                    Target.MovingPath.IfHTY = false;
                }
            }
            Target.TargetData.Data.SetZero();
            // Speed indices 0 to 8 all start at 2.0, so Speed must hold at least nine entries or
            // this throws.
            Target.Speed[0] = (float)2.0;
            Target.Speed[1] = (float)2.0;
            Target.Speed[2] = (float)2.0;
            Target.Speed[3] = (float)2.0;
            Target.Speed[4] = (float)2.0;
            Target.Speed[5] = (float)2.0;
            Target.Speed[6] = (float)2.0;
            Target.Speed[7] = (float)2.0;
            Target.Speed[8] = (float)2.0;
            return true;
        }
    }
}
