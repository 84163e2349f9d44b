/*
 * Interpolates one straight motion block over ten axes. CalcS must run first: from start and
 * target it derives each axis's signed distance, the path length totalDistance, and a divisor
 * m_nDivFeed that keeps later products inside long. Feed is then called with a step length and
 * speed, and bStart begins the block anew. Each call advances the travelled length m_nSDone,
 * clamps it at totalDistance, and recomputes every axis position and velocity in proportion.
 */
using System;
using System.Runtime.InteropServices;

namespace MIDERIX
{
	public class TclNcMotionVect
	{
		public static int AX_MIN = 0, AX_MAX = 9;
		public static int INVALID_POS = int.MaxValue;

		public long[] m_anPos = new long[10]; // aktuelle Position des Verfahrsatzes
		public long[] m_anPosStart = new long[10]; // Start/Zielposition (war mal Tup, Punkt p0, Position am Beginn des Verfahrsatzes
		public long[] m_anPosTarget = new long[10]; // (war mal Ttop) Vektor Punkt p1, Hier wollen wir am Ende des Verfahrsatzes hin
		public long[] distances = new long[10]; // Strecke je Achse
		public long totalDistance;
		public long m_nSDone;
		public long distanceToDo;
        /// <summary>
        /// This is the part of the latest Feed step that was actually used; it is smaller than the
        /// request when the block end cuts it off.
        /// </summary>
        public int m_nSFeeded; // number of steps currently feeded last
		/// <summary>
		/// This is the part of the latest step that lay beyond the block end.
		/// </summary>
		public int m_nSDoneNext;
		public int m_nVFeed; // Eilgang oder so
		public int m_nVFeedNoOverride;
		public int m_nVEnd;
		public int velocity; // aktuelle Geschwindigkeit
		public int[] velocities = new int[10]; // Geschwindigkeit je Achse oder je Leitstrahl im Streckenintepolator
        public byte m_nPhiPrev;
        public byte phiRelative;
		public uint m_nLineNbr;
        public bool m_bPosTransformed;
        public int m_nDivFeed;
        public int m_nAScale;
        public int[] uks = new int[10]; // actual user coordinate system offsets

		// konstructor
		public TclNcMotionVect()
		{
		}

		// initialize
		public void Init()
		{
			// Clears progress, velocities and offsets but leaves positions, distances, feeds and
			// m_nDivFeed as they were; CalcS sets the geometry values.
			this.totalDistance = 0;
			this.m_nSDone = 0;
			this.m_nSDoneNext = 0;
			this.velocity = 0;
			for (int nAxis = 0; nAxis <= TclNcMotionVect.AX_MAX; nAxis++)
			{
				this.velocities[nAxis] = 0;
			}
			for (int nAxis = 0; nAxis <= TclNcMotionVect.AX_MAX; nAxis++)
			{
				this.uks[nAxis] = 0;
			}
			m_nPhiPrev = 0;
			phiRelative = 0;
			m_nLineNbr = 0;
			m_bPosTransformed = false;
            m_nAScale = 100; // 100%!!
        }

        /// <summary>
        /// Copies geometry, feed settings, offsets and the divisor. Progress (m_nSDone,
        /// m_nSDoneNext, m_nSFeeded, distanceToDo) and the velocities keep this instance's values.
        /// </summary>
        public void CopyFrom(
            TclNcMotionVect pOther)
        {
            this.totalDistance = pOther.totalDistance;

            this.m_nVFeed = pOther.m_nVFeed;
            this.m_nVFeedNoOverride = pOther.m_nVFeedNoOverride;
            this.m_nVEnd = pOther.m_nVEnd;
            this.m_nLineNbr = pOther.m_nLineNbr;
            this.m_nPhiPrev = pOther.m_nPhiPrev;
            this.phiRelative = pOther.phiRelative;
            this.m_bPosTransformed = pOther.m_bPosTransformed;
            this.m_nDivFeed = pOther.m_nDivFeed;
            this.m_nAScale = pOther.m_nAScale;

            for (int nAxis = 0; nAxis <= AX_MAX; nAxis++)
            {
                this.m_anPos[nAxis] = pOther.m_anPos[nAxis];
                this.m_anPosStart[nAxis] = pOther.m_anPosStart[nAxis];
                this.m_anPosTarget[nAxis] = pOther.m_anPosTarget[nAxis];
                this.distances[nAxis] = pOther.distances[nAxis];
                this.uks[nAxis] = pOther.uks[nAxis];
            }
        }

        /// <summary>
        /// Needs m_anPosStart and m_anPosTarget to be set, and overwrites distances, totalDistance
        /// and m_nDivFeed. The length is the Euclidean norm of all ten distances, truncated to a
        /// whole number.
        /// </summary>
        public void CalcS()
        {
            long nSMax = 0;

            // maximalen Vektor finden
            for (int nAxis = 0; nAxis <= TclNcMotionVect.AX_MAX; nAxis++)
            {
                distances[nAxis] = m_anPosTarget[nAxis] - m_anPosStart[nAxis];

                long nS = distances[nAxis];
                if (nS < 0)
                    nS = -nS;
                if (nS > nSMax)
                {
                    nSMax = distances[nAxis];
                    if (nSMax < 0)
                        nSMax = -nSMax;
                }
            }

            // totalDistance = Vektormodulo berechnen, aber bitte ohne Überlauf!
            int nShift = (int)(nSMax / 607400000L); // Wertebereich: 3600000 ~ 1 Grad

            // Large moves are scaled down before squaring: each distance is divided by nShift,
            // then the root is taken and multiplied back. For example, a largest distance of
            // 3,000,000,000 gives nShift 4, so the result is only as exact as that factor allows.
            if (nShift > 1)
            {
                long[] pnS = distances;
                long nD = nShift;

                long nX = pnS[0] / nD;
                long nY = pnS[1] / nD;
                long nZ = pnS[2] / nD;
                long nA = pnS[3] / nD;
                long nB = pnS[4] / nD;
                long nC = pnS[5] / nD;
                long nU = pnS[6] / nD;
                long nV = pnS[7] / nD;
                long nW = pnS[8] / nD;
                long nL = pnS[9] / nD;
                totalDistance = (long)Math.Sqrt(nX * nX + nY * nY + nZ * nZ +
                               nA * nA + nB * nB + nC * nC + nU * nU + nV * nV + nW * nW + nL * nL); // Länge s berechnen
                totalDistance = totalDistance * nD;
            }
            else
            {
                long[] pnS = distances;
                long nX = pnS[0];
                long nY = pnS[1];
                long nZ = pnS[2];
                long nA = pnS[3];
                long nB = pnS[4];
                long nC = pnS[5];
                long nU = pnS[6];
                long nV = pnS[7];
                long nW = pnS[8];
                long nL = pnS[9];

                totalDistance = (long)Math.Sqrt(nX * nX + nY * nY + nZ * nZ +
                               nA * nA + nB * nB + nC * nC + nU * nU + nV * nV + nW * nW + nL * nL); // Länge s berechnen
            }

            long nSTotal = totalDistance;
            // A zero-length block needs no scaling, so the divisor is 1.
            if (nSTotal == 0)
            {
                m_nDivFeed = 1;
            }
            else
            {
                // This is about totalDistance squared divided by long.MaxValue, plus 1, computed
                // in this order so that totalDistance squared is never formed. Feed uses it to
                // keep m_nSDone times a scaled axis distance inside long. For example,
                // 10,000,000,000 / 922,337,203 = 10 gives 11, while any total up to about
                // 3,000,000,000 gives 1.
                m_nDivFeed = (int)(nSTotal / (long.MaxValue / nSTotal)) + 1;
            }
        }

		/// <summary>
		/// Requires CalcS for this block. It returns true only when some step was used, so a call
		/// with nSFeed 0 or one made after the end returns false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool Feed(
			// Schrittweite
			long  nSFeed, 
			int nV, 
			[MarshalAs(UnmanagedType.U1)] bool bStart)
		{
			long l = 0;

			// this is for interpolation of each single axis

			if (bStart)
			{
				m_nSDone = 0;
				m_nSDoneNext = 0;
				distanceToDo = totalDistance;
			}

			if (nSFeed != 0)
			{
				long nS = m_nSDone + nSFeed;
				long nSMax = totalDistance;
				// Clamps at the block end and keeps the excess. For example, with total 1000, done
				// 900 and feed 250: nSDoneNext is 150, m_nSFeeded is 100 and m_nSDone is 1000. A
				// later feed of 50 then gives m_nSFeeded 0 and nSDoneNext 50.
				if (nS > nSMax)
				{
					int nSDoneNext = (int)(m_nSDone - nSMax + nSFeed);
					this.m_nSDoneNext = nSDoneNext;
					this.m_nSFeeded = (int)(nSFeed - nSDoneNext);
					this.m_nSDone = nSMax;
				}
				else
				{
					m_nSDone = nS;
					m_nSDoneNext = 0;
					m_nSFeeded = (int)nSFeed;
				}
			}
			else
			{
				this.m_nSFeeded = 0;
			}

			distanceToDo = totalDistance - m_nSDone; // das ist nur noch, was in diesem IPO-Satz gerät, nicht einfach restl. vektor im Satz
			velocity = nV; // change not until current command is done

			for (int nAxis = 0; nAxis <= TclNcMotionVect.AX_MAX; nAxis++)
			{
				long nSMax = totalDistance;
				// In a zero-length block every axis stays at its start and reports the full path
				// speed.
				if (nSMax == 0)
				{
					m_anPos[nAxis] = m_anPosStart[nAxis];
					velocities[nAxis] = velocity;
					continue;
				}
				int nDivFeed = this.m_nDivFeed;
				// On the scaled path, the axis distance and the total are both divided by nDivFeed
				// before the multiplication by m_nSDone, so the ratio is kept apart from
				// truncation.
				if (nDivFeed > 1)
				{
					l = nDivFeed;
					long nS2 = nSMax / l;
					long nSAxis2 = distances[nAxis] / l;
					m_anPos[nAxis] = m_anPosStart[nAxis]
										+ ((m_nSDone * nSAxis2) / nS2);
					velocities[nAxis] = (int)((velocity * nSAxis2) / nS2);
				}
				else
				{
					// Position is start + distance * done / total, and the axis speed keeps the
					// distance's sign. For example, distance -400, total 1000, done 250 and start
					// 0 give -100, and a speed of 600 gives an axis speed of -240.
					m_anPos[nAxis] = ((distances[nAxis] * m_nSDone) / nSMax)
										+ m_anPosStart[nAxis];
					velocities[nAxis] = (int)((distances[nAxis] * velocity) / totalDistance);
				}
			}

			return (m_nSFeeded != 0);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool PosReached()
		{
			// Becomes true once the whole length is done; a zero-length block counts as reached at
			// once.
			return (this.m_nSDone >= this.totalDistance);
		}
	}
}
