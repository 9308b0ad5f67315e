using System;

namespace ConcreteDesign
{
    public partial class BeamMemberCalculator
    {
        /// <summary>
        /// All six ref outputs are overwritten and their incoming values are ignored. span is a
        /// divisor throughout and must be non-zero. stiffness and the springs are read only for
        /// types 1, 2, -2 and 3. Positive types 4, 5 and 6 are solved as their negative
        /// counterparts on a mirrored span.
        /// </summary>
        public void ComputeMemberForces(int supportType, int loadType, double load, double startDistance, double endDistance, double angle, double span, double cosine, double sine, int angleMode, double stiffness, double startSpring, double endSpring, ref double startForceX, ref double startForceY, ref double endForceX, ref double endForceY, ref double startMoment, ref double endMoment)
        {
            //
            // This routine returns the forces in the beam based on its span and type of loading.

            //
            // Declaration of variables
            double[] tempVector = new double[2];
            // This holds the fixed-end moments as start then end, and the corrected values are
            // read back from it.
            double[] moments = new double[2];
            double[,] flexibility = new double[2, 2];
            double[,] stiffnessMatrix = new double[2, 2];

            // Variable related to beams on elastic foundation - ky - coefficient of subgarde reaction - Type B
            // ec - modulus of elasticity of concrete
            // c - centriod of the profile
            double pi = 3.141592654;
            double startRestraint = 0d;
            double endRestraint = 0d;
            double savedStart;
            double length;
            double arm;
            double k11;
            double k12;
            double k22;
            double inv11;
            double inv12;
            double inv22;
            double startIntensity;
            double endIntensity;
            double startShear = 0d;
            double endShear = 0d;
            double temp;

            new MatrixMath2();
            // Intial values of the moments
            startForceX = 0d;
            endForceX = 0d;
            startForceY = 0d;
            endForceY = 0d;
            startMoment = 0d;
            endMoment = 0d;
            // Types 1, 2, -2 and 3 begin from fixed-end values and then correct them for the end
            // springs. Any supportType or loadType that no branch handles leaves every output at
            // the zero set above.
            if (supportType == 1 || supportType == 2 || supportType == -2 || supportType == 3)
            {
                if (supportType == 1)
                {
                    startRestraint = startSpring;
                    endRestraint = endSpring;
                }
                else
                {
                    if (supportType == 2)
                    {
                        startRestraint = startSpring;
                        // A restraint of 1e-10 makes this end act as a hinge while keeping the
                        // division by it finite. Type 2 keeps the start spring and releases the
                        // end, type -2 does the reverse, and type 3 releases both.
                        endRestraint = 0.0000000001d;
                    }
                    else
                    {
                        if (supportType == -2)
                        {
                            startRestraint = 0.0000000001d;
                            endRestraint = endSpring;
                        }
                        else
                        {
                            if (supportType == 3)
                            {
                                startRestraint = 0.0000000001d;
                                endRestraint = 0.0000000001d;
                            }
                        }
                    }
                }

                // Uniform Loading
                if (loadType == 1)
                {
                    // These are the fixed-end values for a single force `load` at a =
                    // startDistance, with b = span - startDistance: reactions load*b/span and
                    // load*a/span, moments load*a*b*b/span² and -load*a*a*b/span². endDistance is
                    // not read. Example with span 10, startDistance 4, load 6: 3.6, 2.4, 8.64 and
                    // -5.76.
                    startForceX = load * (span - startDistance) / span;
                    endForceX = load * startDistance / span;
                    startMoment = load * startDistance * (span - startDistance) * (span - startDistance) / (span * span);
                    endMoment = -load * startDistance * startDistance * (span - startDistance) / (span * span);
                }
                else
                {
                    // Trapezoidal Loading
                    if (loadType == 2)
                    {
                        length = endDistance - startDistance;
                        // `load` is an intensity over startDistance..endDistance, so load*length
                        // is the resultant. arm is the distance from the middle of that stretch to
                        // the end. Example with span 10, stretch 2 to 6, load 3: length 4, arm 6,
                        // resultant 12, startForceX 7.2, endForceX 4.8.
                        arm = span - endDistance / 2d - startDistance / 2d;
                        startForceX = load * length * arm / span;
                        // Taking the remainder keeps the two reactions summing exactly to the
                        // resultant.
                        endForceX = load * length - startForceX;
                        startMoment = -load * length *
                                      (24d * arm * arm *
                                       arm / span -
                                       6d *
                                       endDistance * length * length / span +
                                       3d * length * length * length / span + 4d * length * length - 24d * arm * arm) /
                                      (24d * span);
                        endMoment = -load * length *
                                    (24d * arm * arm *
                                     arm / span -
                                     6d *
                                     endDistance * length * length / span +
                                     3d * length * length * length / span + 2d * length * length - 48d * arm * arm +
                                     24d * arm * span) / (24d * span);
                    }
                    else
                    {
                        // Triangular Loading
                        if (loadType == 3)
                        {
                            // The stretch is mirrored about midspan (new start = span - end, new
                            // end = span - start) so the centroid formula of type 4 can be reused.
                            // savedStart is needed because startDistance is overwritten first. For
                            // the same reason the reaction found from arm goes to endForceX here,
                            // not startForceX.
                            savedStart = startDistance;
                            startDistance = span - endDistance;
                            endDistance = span - savedStart;
                            length = endDistance - startDistance;
                            arm = span - startDistance / 3d - 2d * endDistance / 3d;
                            endForceX = load * length / 2d * arm / span;
                            startForceX = load * length / 2d - endForceX;
                            endMoment = load * length / 2d *
                                        (arm * arm * arm /
                                         span +
                                         length * length / 9d + 51d * length * length * length / 810d / span -
                                         length * length *
                                         endDistance / 6d / span - arm * arm) /
                                        span;
                            startMoment = load * length / 2d *
                                          (arm * arm * arm /
                                           span + length * length /
                                           18d +
                                           51d * length * length * length / 810d / span -
                                           length * length *
                                           endDistance / 6d / span - 2d * arm * arm +
                                           arm * span) / span;
                        }
                        else
                        {
                            // Inverted Triangular Loading
                            if (loadType == 4)
                            {
                                length = endDistance - startDistance;
                                // arm = span - (a + 2b)/3 is the distance from the centroid of a
                                // triangle peaking at b to the far end, and load*length/2 is its
                                // resultant. Example with span 10, stretch 2 to 6, load 4:
                                // resultant 8, arm 5.333, startForceX 4.267, endForceX 3.733.
                                arm = span - startDistance / 3d - 2d * endDistance / 3d;
                                startForceX = load * length / 2d * arm / span;
                                endForceX = load * length / 2d - startForceX;
                                startMoment = -load * length / 2d *
                                              (arm * arm * arm /
                                               span +
                                               length * length / 9d +
                                               51d * length * length * length / 810d / span -
                                               length * length *
                                               endDistance / 6d / span - arm * arm) /
                                              span;
                                endMoment = -load * length / 2d * (arm * arm * arm /
                                                                   span +
                                                                   length * length / 18d +
                                                                   51d * length * length * length / 810d / span -
                                                                   length * length * endDistance / 6d / span -
                                                                   2d * arm * arm + arm * span) / span;
                            }
                            else
                            {
                                //'Right Triangular Loading
                                if (loadType == 5)
                                {
                                    // These are the fixed-end values of a couple `load` at a =
                                    // startDistance, with b = span - a: reactions -load/span and
                                    // +load/span, moments -load*b*(2a-b)/span² and
                                    // -load*a*(2b-a)/span². Example with span 10, a 5, load 20:
                                    // -2, 2, -5 and -5.
                                    startForceX = -load / span;
                                    endForceX = -startForceX;
                                    startMoment = -load * (4d * span * startDistance -
                                                  3d * startDistance * startDistance - span * span) /
                                                  (span * span);
                                    endMoment = -load * (2d * span * startDistance -
                                                3d * startDistance * startDistance) / (span * span);
                                }
                            }
                        }
                    }
                }

                // End of Case 1,2,-2,3
                // Type B - Interior of Beam
                // Concrete Matrix
                // 1.0/3.0  -1.0/6.0
                // -1.0/6.0   1.0/3.0

                // Steel Matrix
                // 1.0/3.0 + ecc/ky
                // - 1.0/6.0
                // - 1.0/6.0
                // 1.0/3.0 + ec/ky

                k11 = 0.3333333333333333;
                k12 = -0.16666666666666666;
                k22 = 0.3333333333333333;
                // This is the rotation flexibility of the bare member: span/(3*stiffness) on the
                // diagonal and -span/(6*stiffness) off it. Its product with the stiffness matrix
                // built below is the identity only when both ends are rigidly restrained.
                flexibility[0, 0] = k11 * span / stiffness;
                flexibility[1, 0] = k12 * span / stiffness;
                flexibility[0, 1] = k12 * span / stiffness;
                flexibility[1, 1] = k22 * span / stiffness;
                // Each end gains stiffness/(span*restraint), so a restraint is divided into here
                // and must be non-zero. With stiffness 1000, span 10 and a restraint of 1e-10, the
                // added term is 1e12. That swamps the 1/3 and drives that end's moment toward
                // zero.
                k11 = 0.3333333333333333 + stiffness / (span * startRestraint);
                k12 = -0.16666666666666666;
                k22 = 0.3333333333333333 + stiffness / (span * endRestraint);
                // The spring-adjusted matrix is inverted in closed form: swap the diagonals,
                // negate the off-diagonal and divide by the determinant. With both springs very
                // stiff the terms tend to 1/3 and -1/6, the determinant to 1/12, and inv11, inv12,
                // inv22 to 4, 2, 4. That gives 4*stiffness/span and 2*stiffness/span, so fixed-end
                // moments come back unchanged. With one end at 1e-10 and the other stiff, the
                // stiff end's term tends to 3, as for a span hinged at one end and fixed at the
                // other.
                inv11 = k22 / (k11 * k22 - k12 * k12);
                inv12 = -k12 / (k11 * k22 - k12 * k12);
                inv22 = k11 / (k11 * k22 - k12 * k12);
                stiffnessMatrix[0, 0] = inv11 * stiffness / span;
                stiffnessMatrix[1, 0] = inv12 * stiffness / span;
                stiffnessMatrix[0, 1] = inv12 * stiffness / span;
                stiffnessMatrix[1, 1] = inv22 * stiffness / span;
                moments[0] = startMoment;
                moments[1] = endMoment;
                // The fixed-end moments must be stored in moments before this call. The second
                // call takes tempVector as its input, so the two calls must stay in this order.
                MatrixMath2.ceabdd24d59e788ad1adb7cf8d1808f99(flexibility, moments, tempVector, 2, 2);
                MatrixMath2.ceabdd24d59e788ad1adb7cf8d1808f99(stiffnessMatrix, tempVector, moments, 2, 2);
                startMoment = moments[0];
                endMoment = moments[1];
                // The end moments add a shear pair: their sum over span is added at the start and
                // taken off at the end, so the two reactions still total the applied load. With
                // the example moments from the uniform case unchanged, (8.64 - 5.76)/10 = 0.288
                // turns 3.6 into 3.888 and 2.4 into 2.112, still totalling 6.
                startForceX = startForceX + (startMoment + endMoment) / span;
                endForceX = endForceX - (startMoment + endMoment) /
                            span;
            }
            else
            {
                // End of Case 1,2,-2,3
                if (supportType == -4 || supportType == 4) // Case 4,-4
                {
                    //'mirror image to the right
                    if (supportType == 4)
                    {
                        // For types 4, 5 and 6 the span is mirrored end for end, the negative-type
                        // formulas run, and the result is mirrored back after the load cases. A
                        // force or couple has one position, which becomes span - a, while a
                        // stretch swaps its ends. These parameters are passed by value, so the
                        // caller never sees the changes.
                        if (loadType == 1 || loadType == 5)
                        {
                            startDistance = span - startDistance;
                        }
                        else
                        {
                            savedStart = startDistance;
                            startDistance = span - endDistance;
                            endDistance = span - savedStart;
                        }

                        if (loadType == 3)
                        {
                            // Mirroring moves a triangle's peak to the other end, so types 3 and 4
                            // trade places.
                            loadType = 4;
                        }
                        else
                        {
                            if (loadType == 4)
                            {
                                loadType = 3;
                            }
                            else
                            {
                                if (loadType == 5)
                                {
                                    // A couple reverses its sense when the span is mirrored.
                                    load = -load;
                                }
                            }
                        }
                    }

                    //'Uniform load
                    if (loadType == 1)
                    {
                        //'Shear force
                        endShear = load;

                        //'Moment at point a
                        endMoment = -load * (span - startDistance);
                    }
                    else
                    {
                        //'Trapezoidal load
                        if (loadType == 2)
                        {
                            //'Shear force
                            startIntensity = load;
                            endIntensity = load;
                            // This gives the shear and moment at the span end from a linear load
                            // running from startDistance (startIntensity) to span (endIntensity).
                            endShear = (startIntensity + endIntensity) * (span - startDistance) / 2d;

                            //'Moment at point a: step 1
                            endMoment = -startIntensity * (span - startDistance) * (span - startDistance) / 2d - (endIntensity - startIntensity) * (span - startDistance) *
                                        (span - startDistance) / 6d;
                            // A stretch ending at endDistance is built as a load from
                            // startDistance to span, minus the same load from endDistance to span.
                            // Example with span 10, stretch 2 to 6, load 3: step 1 gives 24 and
                            // -96, and step 2 adds -12 and +24. That leaves 12 and -72, a
                            // resultant of 12 acting 6 from the end.
                            startDistance = endDistance;
                            startIntensity = -load;
                            endIntensity = -load;

                            //'Shear force: step2
                            endShear = (startIntensity + endIntensity) * (span - startDistance) / 2d + endShear;

                            //'Moment at point a: step 2
                            endMoment = -startIntensity * (span - startDistance) * (span - startDistance) / 2d - (endIntensity - startIntensity) * (span - startDistance) *
                                        (span - startDistance) / 6d + endMoment;
                        }
                        else
                        {
                            //'Triangular load
                            if (loadType == 3)
                            {
                                //'variable in this order:D/L0,C/L0,B/L0,A/L0
                                //'C/L0 = (L-c)/(L-D) 'Dimensionless
                                startIntensity = load;
                                // The line from `load` at startDistance down to zero at
                                // endDistance is carried on to span, and this is its value there.
                                // endDistance must exceed startDistance. Example with span 10,
                                // stretch 2 to 6, load 4: endIntensity -4, step 1 gives 0 and
                                // -42.67, and step 2 adds 8 and -10.67. That leaves 8 and -53.33,
                                // the triangle's resultant acting 6.67 from the end.
                                endIntensity = -load * (span - endDistance) / (endDistance - startDistance);

                                //'Step 1
                                endShear = (startIntensity + endIntensity) * (span - startDistance) / 2d;
                                endMoment = -startIntensity * (span - startDistance) * (span - startDistance) / 2d - (endIntensity - startIntensity) * (span - startDistance) *
                                            (span - startDistance) / 6d;
                                startDistance = endDistance;
                                startIntensity = 0d;
                                // Negating the value makes step 2 cancel the part of the line
                                // beyond endDistance.
                                endIntensity = -endIntensity;

                                //'Step 2
                                endShear = (startIntensity + endIntensity) * (span - startDistance) / 2d + endShear;
                                endMoment = -startIntensity * (span - startDistance) * (span - startDistance) / 2d - (endIntensity - startIntensity) * (span - startDistance) *
                                            (span - startDistance) / 6d + endMoment;
                            }
                            else
                            {
                                //'Inverted Triangular Loading
                                if (loadType == 4)
                                {
                                    //'variable in this order:D/L0,C/L0,B/L0,A/L0
                                    //'B/L0 = (L-D)/(L-c)
                                    startIntensity = 0d;
                                    // Type 4 rises from zero at startDistance to `load` at
                                    // endDistance, and carried on to span it reaches this value.
                                    // Step 2 then adds the opposite load from endDistance on.
                                    endIntensity = load * (span - startDistance) / (endDistance - startDistance);

                                    //'Step 1
                                    endShear = (startIntensity + endIntensity) * (span - startDistance) / 2d;
                                    endMoment = -startIntensity * (span - startDistance) * (span - startDistance) / 2d - (endIntensity - startIntensity) * (span - startDistance) *
                                                (span - startDistance) / 6d;
                                    startDistance = endDistance;
                                    startIntensity = -load;
                                    endIntensity = -endIntensity;

                                    //'Step 2
                                    endShear = (startIntensity + endIntensity) * (span - startDistance) / 2d + endShear;
                                    endMoment = -startIntensity * (span - startDistance) * (span - startDistance) / 2d - (endIntensity - startIntensity) * (span - startDistance) *
                                                (span - startDistance) / 6d + endMoment;
                                }
                                else
                                {
                                    //'Right triangle Loading
                                    if (loadType == 5)
                                    {
                                        //'Due to the above transformation, each case is identical to 1 or 3
                                        endMoment = load;
                                    }
                                } //'If Case 5
                            } //'If Case 4
                        } //'If Case 3
                    } //'If Case 2

                    //'Backward transformation
                    if (supportType == 4) //'4
                    {
                        // The moment found at the far end of the mirrored span belongs to the
                        // start of the real span with its sense reversed, and the end moment
                        // becomes zero. For type -4 only endMoment is set.
                        startMoment = -endMoment;
                        endMoment = 0d;
                        double previousShear = startShear;
                        startShear = endShear;
                        endShear = previousShear;
                    }
                }
                else
                {
                    //'-4;Mirror image to the left
                    // Case 5,-5
                    if (supportType == -5 || supportType == 5)
                    {
                        if (supportType == 5)
                        {
                            if (loadType == 1 || loadType == 5)
                            {
                                startDistance = span - startDistance;
                            }
                            else
                            {
                                savedStart = startDistance;
                                startDistance = span - endDistance;
                                endDistance = span - savedStart;
                            }

                            if (loadType == 3)
                            {
                                loadType = 4;
                            }
                            else
                            {
                                if (loadType == 4)
                                {
                                    loadType = 3;
                                }
                                else
                                {
                                    if (loadType == 5)
                                    {
                                        load = -load;
                                    }
                                }
                            }
                        }

                        //'Uniform LOad
                        if (loadType == 1)
                        {
                            //'Shear force
                            endShear = load;

                            //'Moment at point a
                            startMoment = -load * (span - startDistance) *
                                          (span - startDistance) /
                                          (2d * span);
                            // The two moments add up to -load*(span - startDistance), the
                            // single-end value of type -4. Example with span 10, startDistance 4,
                            // load 6: -10.8 and -25.2, totalling -36.
                            endMoment = -load * (span * span - startDistance * startDistance) /
                                        (2d * span);
                        }
                        else
                        {
                            //'Trapezoidal loading
                            if (loadType == 2)
                            {
                                //'Shear force
                                startIntensity = load;
                                endIntensity = load;
                                endShear = (startIntensity + endIntensity) * (span - startDistance) / 2d;

                                //'Moment at point a: step 1
                                startMoment = -startIntensity * (span - startDistance) * (span - startDistance) *
                                              (span - startDistance) / (6d * span) - (endIntensity - startIntensity) * (span - startDistance) *
                                              (span - startDistance) * (span - startDistance) / (24d * span);
                                // Each pair of start and end expressions sums to the one-end
                                // moment used for types 4 and -4. The steps follow the same scheme
                                // as there, with each step's effect split between the ends.
                                endMoment = -startIntensity * (span - startDistance) * (span - startDistance) *
                                            (2d * span + startDistance) / (6d * span) - (endIntensity - startIntensity) * (span - startDistance) *
                                            (span - startDistance) * (3d * span + startDistance) / (24d * span);
                                startDistance = endDistance;
                                startIntensity = -load;
                                endIntensity = -load;

                                //'Shear force: step 2
                                endShear = (startIntensity + endIntensity) * (span - startDistance) / 2d + endShear;

                                //'Moment at point a: step 2
                                startMoment = -startIntensity * (span - startDistance) * (span - startDistance) *
                                              (span - startDistance) / (6d * span) - (endIntensity - startIntensity) * (span - startDistance) *
                                              (span - startDistance) * (span - startDistance) / (24d * span) +
                                              startMoment;
                                endMoment = -startIntensity * (span - startDistance) * (span - startDistance) *
                                            (2d * span + startDistance) / (6d * span) - (endIntensity - startIntensity) * (span - startDistance) *
                                            (span - startDistance) * (3d * span + startDistance) / (24d * span) +
                                            endMoment;
                            }
                            else
                            {
                                //'Triangular Loading
                                if (loadType == 3)
                                {
                                    //'variable in this order:D/L0,C/L0,B/L0,A/L0
                                    //'C/L0 = (L-c)/(L-D) 'Dimensionless
                                    startIntensity = load;
                                    endIntensity = -load * (span - endDistance) / (endDistance - startDistance);

                                    //'Step 1
                                    endShear = (startIntensity + endIntensity) * (span - startDistance) / 2d;
                                    startMoment = -startIntensity * (span - startDistance) * (span - startDistance) *
                                                  (span - startDistance) / (6d * span) - (endIntensity - startIntensity) * (span - startDistance) *
                                                  (span - startDistance) * (span - startDistance) / (24d * span);
                                    endMoment = -startIntensity * (span - startDistance) * (span - startDistance) *
                                                (2d * span + startDistance) / (6d * span) - (endIntensity - startIntensity) * (span - startDistance) *
                                                (span - startDistance) * (3d * span + startDistance) / (24d * span);
                                    startDistance = endDistance;
                                    startIntensity = 0d;
                                    endIntensity = -endIntensity;

                                    //'Step 2
                                    endShear = (startIntensity + endIntensity) * (span - startDistance) / 2d + endShear;
                                    startMoment = -startIntensity * (span - startDistance) * (span - startDistance) *
                                                  (span - startDistance) / (6d * span) - (endIntensity - startIntensity) * (span - startDistance) *
                                                  (span - startDistance) * (span - startDistance) / (24d * span) +
                                                  startMoment;
                                    endMoment = -startIntensity * (span - startDistance) * (span - startDistance) *
                                                (2d * span + startDistance) / (6d * span) - (endIntensity - startIntensity) * (span - startDistance) *
                                                (span - startDistance) * (3d * span + startDistance) / (24d * span) +
                                                endMoment;
                                }
                                else
                                {
                                    //'Inverted triangular loading
                                    if (loadType == 4)
                                    {
                                        //'variable in this order:D/L0,C/L0,B/L0,A/L0
                                        //'B/L0 = (L-D)/(L-c)
                                        startIntensity = 0d;
                                        endIntensity = load * (span - startDistance) / (endDistance - startDistance);

                                        //'Step 1
                                        endShear = (startIntensity + endIntensity) * (span - startDistance) / 2d;
                                        startMoment = -startIntensity * (span - startDistance) * (span - startDistance) *
                                                      (span - startDistance) / (6d * span) - (endIntensity - startIntensity) * (span - startDistance) *
                                                      (span - startDistance) * (span - startDistance) / (24d * span);
                                        endMoment = -startIntensity * (span - startDistance) * (span - startDistance) *
                                                    (2d * span + startDistance) / (6d * span) - (endIntensity - startIntensity) * (span - startDistance) *
                                                    (span - startDistance) * (3d * span + startDistance) / (24d * span);
                                        startDistance = endDistance;
                                        startIntensity = -load;
                                        endIntensity = -endIntensity;

                                        //'Step 2
                                        endShear = (startIntensity + endIntensity) * (span - startDistance) / 2d + endShear;
                                        startMoment = -startIntensity * (span - startDistance) * (span - startDistance) *
                                                      (span - startDistance) / (6d * span) - (endIntensity - startIntensity) * (span - startDistance) *
                                                      (span - startDistance) * (span - startDistance) / (24d * span) +
                                                      startMoment;
                                        endMoment = -startIntensity * (span - startDistance) * (span - startDistance) *
                                                    (2d * span + startDistance) / (6d * span) - (endIntensity - startIntensity) * (span - startDistance) *
                                                    (span - startDistance) * (3d * span + startDistance) / (24d * span) +
                                                    endMoment;
                                    }
                                    else
                                    {
                                        //'Right triangle loaded
                                        if (loadType == 5)
                                        {
                                            //'Due to the transformation, each case is identical to 1 and 3
                                            startMoment = load * (span - startDistance) / span;
                                            // The couple is shared in proportion, (span - a)/span
                                            // to the start and a/span to the end, so the two parts
                                            // add up to load. Example with span 10, a 4, load 20:
                                            // 12 and 8.
                                            endMoment = load * startDistance / span;
                                        }
                                    } //'If Case 5
                                } //'If Case 4
                            } //'If Case 3
                        } //'If Case 2

                        //'Backward Transformation
                        // Case 5
                        if (supportType == 5)
                        {
                            // Mirroring back swaps the ends and reverses both moments. temp holds
                            // startMoment because startMoment is overwritten first.
                            temp = startMoment;
                            startMoment = -endMoment;
                            endMoment = -temp;
                            double previousShear = startShear;
                            startShear = endShear;
                            endShear = previousShear;
                        }
                    }
                    else
                    {
                        //'left triangle loading
                        // Case 6 , -6
                        if (supportType == -6 || supportType == 6)
                        {
                            if (supportType == 6)
                            {
                                // This uses the same mirroring as types 4 and 5.
                                if (loadType == 1 || loadType == 5)
                                {
                                    startDistance = span - startDistance;
                                }
                                else
                                {
                                    savedStart = startDistance;
                                    startDistance = span - endDistance;
                                    endDistance = span - savedStart;
                                }

                                if (loadType == 3)
                                {
                                    loadType = 4;
                                }
                                else
                                {
                                    if (loadType == 4)
                                    {
                                        loadType = 3;
                                    }
                                    else
                                    {
                                        if (loadType == 5)
                                        {
                                            load = -load;
                                        }
                                    }
                                }
                            }

                            //'Uniform Load
                            if (loadType == 1)
                            {
                                //'Shear force
                                endShear = load;

                                //'Moment at point a
                                startMoment = -load * (span - startDistance);
                            }
                            else
                            {
                                //'Trapezoidal loading
                                if (loadType == 2)
                                {
                                    //'Shear force
                                    startIntensity = load;
                                    endIntensity = load;
                                    endShear = (startIntensity + endIntensity) * (span - startDistance) / 2d;

                                    //'Moment at point a  step 1
                                    startMoment = -startIntensity * (span - startDistance) * (span - startDistance) / 2d - (endIntensity - startIntensity) * (span - startDistance) *
                                                  (span - startDistance) / 6d;
                                    // The steps are the same as for type -4, but the moment is
                                    // kept at the start.
                                    startDistance = endDistance;
                                    startIntensity = -load;
                                    endIntensity = -load;

                                    //'Shear force: step 2
                                    endShear = (startIntensity + endIntensity) * (span - startDistance) / 2d + endShear;

                                    //'Moment at point a: step 2
                                    startMoment = -startIntensity * (span - startDistance) * (span - startDistance) / 2d - (endIntensity - startIntensity) * (span - startDistance) *
                                                  (span - startDistance) / 6d + startMoment;
                                }
                                else
                                {
                                    //'Triangular Loading
                                    if (loadType == 3)
                                    {
                                        //'variable in this order:D/L0,C/L0,B/L0,A/L0
                                        //'C/L0 = (L-c)/(L-D) 'Dimensionless
                                        startIntensity = load;
                                        endIntensity = -load * (span - endDistance) / (endDistance - startDistance);

                                        //'STep 1
                                        endShear = (startIntensity + endIntensity) * (span - startDistance) / 2d;
                                        startMoment = -startIntensity * (span - startDistance) * (span - startDistance) / 2d - (endIntensity - startIntensity) * (span - startDistance) *
                                                      (span - startDistance) / 6d;
                                        startDistance = endDistance;
                                        startIntensity = 0d;
                                        endIntensity = -endIntensity;

                                        //'Step 2
                                        endShear = (startIntensity + endIntensity) * (span - startDistance) / 2d + endShear;
                                        startMoment = -startIntensity * (span - startDistance) * (span - startDistance) / 2d - (endIntensity - startIntensity) * (span - startDistance) *
                                                      (span - startDistance) / 6d + startMoment;
                                    }
                                    else
                                    {
                                        // Inverted Triangular Loading
                                        if (loadType == 4)
                                        {
                                            //'variable in this order:D/L0,C/L0,B/L0,A/L0
                                            //'B/L0 = (L-D)/(L-c)
                                            startIntensity = 0d;
                                            endIntensity = load * (span - startDistance) / (endDistance - startDistance);

                                            //'Step 1
                                            endShear = (startIntensity + endIntensity) * (span - startDistance) / 2d;
                                            startMoment = -startIntensity * (span - startDistance) * (span - startDistance) / 2d - (endIntensity - startIntensity) * (span - startDistance) *
                                                          (span - startDistance) / 6d;
                                            startDistance = endDistance;
                                            startIntensity = -load;
                                            endIntensity = -endIntensity;

                                            //'Step 2
                                            endShear = (startIntensity + endIntensity) * (span - startDistance) / 2d + endShear;
                                            startMoment = -startIntensity * (span - startDistance) * (span - startDistance) / 2d - (endIntensity - startIntensity) * (span - startDistance) *
                                                          (span - startDistance) / 6d + startMoment;
                                        }
                                        else
                                        {
                                            // Right triangle loading
                                            if (loadType == 5)
                                            {
                                                //'Due to the above transformation, each case is identical to 1 or 3
                                                startMoment = load;
                                            }
                                        } //'If Case 5
                                    } //'If Case 4
                                } //'If Case 3
                            } //'If Case 2

                            //'Backward Transformation
                            // Case 6
                            if (supportType == 6)
                            {
                                // For type 6 endMoment is still zero here. After the swap the
                                // start is zero and the end carries the reversed moment.
                                temp = startMoment;
                                startMoment = -endMoment;
                                endMoment = -temp;
                                double previousShear = startShear;
                                startShear = endShear;
                                endShear = previousShear;
                            }
                        } //'If Case 6

                    } //'If Case 5
                } //'If Case 4
                startForceX = startShear;
                endForceX = endShear;
            }

            //'Rotation of x,y through angle of beam
            double cosAngle;
            double sinAngle;
            // With angleMode 1, angle is taken in degrees. Any other value uses cosine and sine as
            // given, with no check that they form a unit pair.
            if (angleMode == 1)
            {
                cosAngle = Math.Cos(angle * pi / 180d);
                sinAngle = Math.Sin(angle * pi / 180d);
            }
            else
            {
                cosAngle = cosine;
                sinAngle = sine;
            }

            // startForceY must be taken before startForceX is overwritten, since both come from
            // the same local value. At 30 degrees, 3.888 becomes -1.944 in y and 3.367 in x.
            startForceY = -startForceX * sinAngle;
            startForceX = startForceX * cosAngle;
            endForceY = -endForceX * sinAngle;
            endForceX = endForceX * cosAngle;
            startMoment = startMoment * cosAngle;
            endMoment = endMoment * cosAngle;
        }
    }
}
