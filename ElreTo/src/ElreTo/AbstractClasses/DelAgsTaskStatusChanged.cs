/*
 * Signature for callbacks reporting an action's status together with its current and preset
 * values.
 */
using Commons.Enums;

namespace ElreTo.AbstractClasses {
    public delegate void DelAgsTaskStatusChanged(AgsActions actionType, FeatureStatusType status, short currentStatus,
        short presetStatus);
}
