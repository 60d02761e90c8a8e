namespace App.Numerics
{
    partial class MeasurementRecord
    {
        /// <summary>
        /// Each property in this part passes straight through to a field declared elsewhere in the
        /// record. It does no range check, rounding or conversion, so whatever the reporting code
        /// assigns is exactly what it reads back. Null stands for an absent figure and is stored as
        /// given. Assigning null clears a value that was set earlier.
        /// </summary>
        public long? Metric01
        {
            get { return GacjpRUU6bp; }
            set { GacjpRUU6bp = value; }
        }

        /// <summary>
        /// Ratio properties use double?, so NaN and the infinities are kept unchanged, along with
        /// any ordinary value. Code that divides counts before assigning here must handle a zero
        /// denominator itself, because the record will hold the result of 0.0 / 0.0 as NaN without
        /// complaint.
        /// </summary>
        public double? Metric02
        {
            get { return mJRjpdJbXgq; }
            set { mJRjpdJbXgq = value; }
        }

        /// <summary>
        /// Count properties use long?, which widens to double without an explicit cast. Comparing a
        /// count with a ratio therefore compiles quietly. When either side is null, the lifted
        /// comparison yields false rather than an error.
        /// </summary>
        public long? Metric03
        {
            get { return HPEjpHIvMN8; }
            set { HPEjpHIvMN8 = value; }
        }

        public long? Metric04
        {
            get { return S6mjpTv2Jpu; }
            set { S6mjpTv2Jpu = value; }
        }

        public long? Metric05
        {
            get { return o84jp5l1j5t; }
            set { o84jp5l1j5t = value; }
        }

        public double? Metric06
        {
            get { return p0yjpBmBo6O; }
            set { p0yjpBmBo6O = value; }
        }

        public long? Metric07
        {
            get { return PjUjpXRp2k0; }
            set { PjUjpXRp2k0 = value; }
        }

        public long? Metric08
        {
            get { return DpPjpadRoJo; }
            set { DpPjpadRoJo = value; }
        }

        public long? Metric09
        {
            get { return QpGjp28w5Bi; }
            set { QpGjp28w5Bi = value; }
        }

        public double? Metric10
        {
            get { return osEjpDXyJB9; }
            set { osEjpDXyJB9 = value; }
        }

        public long? Metric11
        {
            get { return AShjpxpJgvr; }
            set { AShjpxpJgvr = value; }
        }

        public long? Metric12
        {
            get { return RAYjp8dAtny; }
            set { RAYjp8dAtny = value; }
        }

        public long? Metric13
        {
            get { return Ic0jpl7cEs5; }
            set { Ic0jpl7cEs5 = value; }
        }

        public double? Metric14
        {
            get { return C5RjpEG6OIp; }
            set { C5RjpEG6OIp = value; }
        }

        /// <summary>
        /// Several ratio properties come in a row here. Their position in the file has no effect on
        /// behaviour, because each one reaches only its own field.
        /// </summary>
        public double? Metric15
        {
            get { return Gqljp6VU43E; }
            set { Gqljp6VU43E = value; }
        }

        public double? Metric16
        {
            get { return t4rjpO3n0Ni; }
            set { t4rjpO3n0Ni = value; }
        }

        public double? Metric17
        {
            get { return H1gjpYOZBQf; }
            set { H1gjpYOZBQf = value; }
        }

        public double? Metric18
        {
            get { return FfbjptVy8kf; }
            set { FfbjptVy8kf = value; }
        }

        public long? Metric19
        {
            get { return JgdjpJWy7mc; }
            set { JgdjpJWy7mc = value; }
        }

        public long? Metric20
        {
            get { return z0IjpUqBm5o; }
            set { z0IjpUqBm5o = value; }
        }

        public long? Metric21
        {
            get { return JVajprxAxTy; }
            set { JVajprxAxTy = value; }
        }

        public double? Metric22
        {
            get { return JoPjpQte78i; }
            set { JoPjpQte78i = value; }
        }

        public double? Metric23
        {
            get { return e3IjpZ1PHF5; }
            set { e3IjpZ1PHF5 = value; }
        }

        public double? Metric24
        {
            get { return ULnjpggEW3b; }
            set { ULnjpggEW3b = value; }
        }

        public double? Metric25
        {
            get { return DZJjpNl8ji4; }
            set { DZJjpNl8ji4 = value; }
        }

        public double? Metric26
        {
            get { return uQyjpwZ4muA; }
            set { uQyjpwZ4muA = value; }
        }

        public long? Metric27
        {
            get { return YFjjpuDKbl6; }
            set { YFjjpuDKbl6 = value; }
        }

        public long? Metric28
        {
            get { return aaXjpmQU6cy; }
            set { aaXjpmQU6cy = value; }
        }

        public long? Metric29
        {
            get { return mwujpcXDNYa; }
            set { mwujpcXDNYa = value; }
        }

        public double? Metric30
        {
            get { return DvljpklR99B; }
            set { DvljpklR99B = value; }
        }

        public double? Metric31
        {
            get { return F5ejpSyCfhb; }
            set { F5ejpSyCfhb = value; }
        }

        public double? Metric32
        {
            get { return fZojpC3rNq6; }
            set { fZojpC3rNq6 = value; }
        }

        public double? Metric33
        {
            get { return mf2jpzcY5fb; }
            set { mf2jpzcY5fb = value; }
        }

        public double? Metric34
        {
            get { return c8mjAqZuXxW; }
            set { c8mjAqZuXxW = value; }
        }

        /// <summary>
        /// A getter returns a copy of the nullable value. Incrementing the result, as in
        /// Metric35++, reads, adds and writes back through the setter. If the stored value is null,
        /// the sum is also null, so the figure stays absent instead of becoming 1.
        /// </summary>
        public long? Metric35
        {
            get { return bqkjAjr9uMm; }
            set { bqkjAjr9uMm = value; }
        }

        public long? Metric36
        {
            get { return fBWjA72tDCB; }
            set { fBWjA72tDCB = value; }
        }

        public long? Metric37
        {
            get { return YXEjAF0lpI6; }
            set { YXEjAF0lpI6 = value; }
        }

        public double? Metric38
        {
            get { return EbsjAhw2PvG; }
            set { EbsjAhw2PvG = value; }
        }

        public long? Metric39
        {
            get { return xjejA1D6Nfh; }
            set { xjejA1D6Nfh = value; }
        }

        public long? Metric40
        {
            get { return VUEjAM3UL8F; }
            set { VUEjAM3UL8F = value; }
        }

        public long? Metric41
        {
            get { return TKqjApqFvdA; }
            set { TKqjApqFvdA = value; }
        }

        public double? Metric42
        {
            get { return u3TjAADKoXm; }
            set { u3TjAADKoXm = value; }
        }

        public long? Metric43
        {
            get { return xntjAPoXRiL; }
            set { xntjAPoXRiL = value; }
        }

        public long? Metric44
        {
            get { return slJjAI8MbKk; }
            set { slJjAI8MbKk = value; }
        }

        public long? Metric45
        {
            get { return dAJjAK26FLP; }
            set { dAJjAK26FLP = value; }
        }

        /// <summary>
        /// This property follows the same read and write pattern as the others, even though its
        /// backing field is named differently. Renaming either the property or the field means
        /// changing the part that declares that field as well.
        /// </summary>
        public double? Metric46
        {
            get { return DoubleValue01; }
            set { DoubleValue01 = value; }
        }
    }
}
