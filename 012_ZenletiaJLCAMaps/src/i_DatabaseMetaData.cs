/*
 * Four closure atoms each pick a result by matching one input expression against fixed shapes,
 * tried in a fixed order. apply binds the incoming args to the pattern m42040 through
 * MUtils.mmpat. A dispatcher method then takes the head of the value bound to m42040 and passes it
 * down a chain of matcher methods. Each matcher returns either a frame of bindings, cast to
 * Flowable, or the shared KStream.theEmptyStream sentinel for no match. The first match has its
 * frame adjoined to the environment before the result is produced. The last three classes share
 * one two-way decision, while the first adds a middle case that calls an applicator taken from the
 * environment.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{


    /// <summary>
    /// Three ordered cases: a z142061 form wrapping a two-argument z142057 form yields the value of
    /// m42062, a bare z142065 form with no arguments yields the result of the applicator bound to
    /// m42066, and the catch-all yields Compound.nil. Globals.FALSE is returned only if even the
    /// catch-all reports the sentinel.
    /// </summary>
    public class java_sql_DatabaseMetaData_allTablesAreSelectable : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// The captured environment is handed to ClosureAtom and read back as this.env when apply
        /// matches its arguments.
        /// </summary>
        public java_sql_DatabaseMetaData_allTablesAreSelectable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) { }
        /// <summary>
        /// exp is not used here; only args and globals affect the result. mmpat matches args
        /// against the pattern m42040 inside the captured environment, and the environment it
        /// returns is the only state m42904 receives.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment local_env = null;
            local_env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040, args, this.env);
            return this.m42904(local_env, globals);
        }
        /// <summary>
        /// Tries m42908, then m42910, then z142911, and stops at the first that does not return the
        /// sentinel. The order matters because z142911 accepts any expression, so moving it earlier
        /// would hide both specific cases.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m42904(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of the value bound to m42040 is examined; none of the matchers see the
            // rest of that value.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp thingHead = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead()));
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable local1 = null;
            // Every attempt starts from this same empty frame; a matcher's bindings reach the
            // dispatcher only through its return value.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Identity comparison with the sentinel object: anything else that comes back, even a
            // frame with no bindings, counts as a match.
            if ((object)(local1 = this.m42908(thingHead, emptyframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The matched frame is read back with getHead and layered onto env by adjoin, so
                // the lookup below can see its bindings.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)local1.getHead()));
                // m42062 is not one of the two names the matcher binds, z142053 and m42054.
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062);
            }
            else
            {
                // Second case: a z142065 form with no arguments. Its frame gains no bindings,
                // because z142909 returns the starting frame untouched.
                if ((object)(local1 = this.m42910(thingHead, emptyframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)local1.getHead()));
                    // The value bound to m42066 is cast to Applicator and applied to an empty
                    // argument list with a null expression, and its result becomes the result of
                    // this call. A bound value of another type makes the cast throw.
                    return ((Zenletia.Kablok.Runtime.parser.sexpressions.Applicator)(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42066))).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                }
                else
                {
                    // Catch-all: z142911 hands back the frame it is given, whatever the
                    // expression.
                    if ((object)(local1 = this.z142911(thingHead, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)local1.getHead()));
                        // Fallback result is the empty list; the adjoined environment is not
                        // consulted.
                        return ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                    }
                    else
                    {
                        // Reached only when z142911 returns the sentinel, which requires the frame
                        // passed to it to be that same object.
                        return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE));
                    }

                }

            }

        }

        /// <summary>
        /// Matches unconditionally. expr, env and globals are ignored, and cframe is returned as
        /// is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z142911(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe));
        }

        /// <summary>
        /// Checks that exp is headed by the functor z142065. On success only its argument list, the
        /// cdr, goes on to z142909; otherwise the result is the sentinel.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m42910(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression yields null when the functor does not match. A non-null
            // result is assigned back to exp and treated as a compound whose cdr holds the
            // arguments.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142065)))) != null)
            {
                return this.z142909(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts only an empty argument list, so (z142065) matches and (z142065 x) does not. No
        /// bindings are added.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z142909(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe));
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Outer check for the functor z142061; only its argument list is passed on to z142907.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m42908(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142061)))) != null)
            {
                return this.z142907(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly one argument: a non-nil exp whose cdr is nil. For (z142061 (z142057 a
        /// b)), the single element (z142057 a b) goes on to m42906, while (z142061) and (z142061 p
        /// q) both yield the sentinel. The nil test runs first, so the short-circuit never reads
        /// cdr of the empty list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z142907(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((((object)(exp) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((object)(exp.cdr) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return this.m42906(exp.car, cframe, env, globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Inner check for the functor z142057, the same shape the other three classes match at top
        /// level. Its arguments go to z142905.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m42906(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057)))) != null)
            {
                return this.z142905(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds exactly two arguments by position. For (a b), z142053 gets a and m42054 gets b,
        /// and the frame holding both is returned. Lists of length 0, 1 or 3 yield the sentinel and
        /// add no bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z142905(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp.Length() == 2))
            {
                // The result of addBinding is assigned back, so the second binding extends the
                // frame that already holds the first.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142053, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                // Step to the second element before reading its car.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42054, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe));
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

    }


    /// <summary>
    /// Two ordered cases: a top-level z142057 form with exactly two arguments yields the value of
    /// m42062, and any other head yields Compound.nil, with Globals.FALSE behind both. Unlike
    /// java_sql_DatabaseMetaData_allTablesAreSelectable, the z142057 form is not wrapped in another
    /// functor and there is no applicator case.
    /// </summary>
    public class java_sql_DatabaseMetaData_bestRowNotPseudo : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public java_sql_DatabaseMetaData_bestRowNotPseudo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) { }
        /// <summary>
        /// mmpat binds args to the pattern m42040 in the captured environment; exp is not used.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment local_env = null;
            local_env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040, args, this.env);
            return this.m42916(local_env, globals);
        }
        /// <summary>
        /// Tries m42918 and then the catch-all z142919, each starting from an empty frame, and
        /// returns at the first result that is not the sentinel.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m42916(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of the value bound to m42040 is matched.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp thingHead = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead()));
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable local1 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Identity test against the sentinel object; any other returned object counts as a
            // match.
            if ((object)(local1 = this.m42918(thingHead, emptyframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Adjoins the frame binding z142053 and m42054 before m42062 is looked up.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)local1.getHead()));
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062);
            }
            else
            {
                // Catch-all case: z142919 returns the frame it receives for any expression.
                if ((object)(local1 = this.z142919(thingHead, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)local1.getHead()));
                    return ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                }
                else
                {
                    // Reached only if the frame given to z142919 is itself the sentinel object.
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE));
                }

            }

        }

        /// <summary>
        /// Unconditional match: every argument except cframe is ignored.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z142919(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe));
        }

        /// <summary>
        /// Requires the functor z142057 at the top of exp; a mismatch yields the sentinel, and a
        /// match sends the arguments to z142917.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m42918(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057)))) != null)
            {
                return this.z142917(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Length gate of exactly two. For (z142057 x y), the frame gains z142053 = x and then
        /// m42054 = y; (z142057 x) yields the sentinel.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z142917(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp.Length() == 2))
            {
                // Frames are threaded by reassignment, so each binding builds on the frame
                // returned by the previous addBinding.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142053, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42054, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe));
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

    }


    /// <summary>
    /// Same two-case decision as java_sql_DatabaseMetaData_bestRowNotPseudo: a two-argument z142057
    /// head yields the value of m42062, anything else yields Compound.nil, and Globals.FALSE
    /// remains as the last resort.
    /// </summary>
    public class java_sql_DatabaseMetaData_bestRowPseudo : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public java_sql_DatabaseMetaData_bestRowPseudo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) { }
        /// <summary>
        /// Arguments are destructured by the pattern m42040 before dispatch; exp plays no part.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment local_env = null;
            local_env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040, args, this.env);
            return this.m42924(local_env, globals);
        }
        /// <summary>
        /// Dispatch order is fixed: the specific z142057 matcher m42926 first, then the catch-all
        /// z142927.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m42924(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp thingHead = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead()));
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable local1 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only the identity of the returned object decides the branch, not its contents.
            if ((object)(local1 = this.m42926(thingHead, emptyframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Makes the two positional bindings visible before m42062 is read.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)local1.getHead()));
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062);
            }
            else
            {
                // Catch-all that accepts any head without adding bindings.
                if ((object)(local1 = this.z142927(thingHead, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)local1.getHead()));
                    return ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                }
                else
                {
                    // Needs the catch-all to hand back the sentinel itself, which happens only if
                    // its input frame is that object.
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE));
                }

            }

        }

        /// <summary>
        /// Returns cframe unchanged, whatever expr is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z142927(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe));
        }

        /// <summary>
        /// Functor test for z142057; only the cdr of a matching compound is examined further.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m42926(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057)))) != null)
            {
                return this.z142925(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly two arguments are required. For (p q), z142053 is bound to p and m42054 to q;
        /// any other count adds nothing and yields the sentinel.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z142925(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142053, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42054, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe));
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

    }


    /// <summary>
    /// Same two-case decision as the two classes before it: a z142057 head with two arguments
    /// yields the value of m42062, any other head yields Compound.nil, and Globals.FALSE is the
    /// final fallback.
    /// </summary>
    public class java_sql_DatabaseMetaData_bestRowSession : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public java_sql_DatabaseMetaData_bestRowSession(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) { }
        /// <summary>
        /// The incoming args are matched against m42040 in the captured environment, and the
        /// resulting environment drives m42932.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment local_env = null;
            local_env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040, args, this.env);
            return this.m42932(local_env, globals);
        }
        /// <summary>
        /// Tries m42934 and then z142935 from an empty frame; the first result that is not the
        /// sentinel decides the answer.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m42932(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp thingHead = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead()));
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable local1 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A match is any return value other than the shared sentinel instance.
            if ((object)(local1 = this.m42934(thingHead, emptyframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The frame from m42934 is adjoined so the lookup that follows runs in the
                // extended environment.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)local1.getHead()));
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062);
            }
            else
            {
                // Catch-all: z142935 returns its starting frame for any expression.
                if ((object)(local1 = this.z142935(thingHead, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)local1.getHead()));
                    return ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                }
                else
                {
                    // Only reachable if z142935 returns the sentinel object itself.
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE));
                }

            }

        }

        /// <summary>
        /// Accepts everything; the frame passed in is the frame returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z142935(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe));
        }

        /// <summary>
        /// Matches the functor z142057 and forwards its argument list to z142933; any other head
        /// yields the sentinel.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m42934(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057)))) != null)
            {
                return this.z142933(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Positional binding of exactly two arguments. For (u v), z142053 = u and m42054 = v; a
        /// single argument or three arguments yield the sentinel and no frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z142933(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142053, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                // The second binding is added to the frame returned by the first addBinding, so
                // both end up in the returned frame.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42054, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe));
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

    }


}
