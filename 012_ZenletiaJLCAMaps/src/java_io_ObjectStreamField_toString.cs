/*
 * Rewrites a call form by trying two shape matchers and a fallback in fixed order, as the sibling
 * closures in this namespace do. The first form is z120477 applied to a single argument that is
 * itself m20474(a, b). It binds m20470 and z120471 and then applies m24404. The second form is
 * z120497 with no arguments, which adds no bindings and applies m20498. Any other expression
 * yields Compound.nil. Every matcher returns a Frame on success or KStream.theEmptyStream on
 * failure, and the first success decides the result.
 */
namespace Zenletia.JLCA.Maps {
    public class java_io_ObjectStreamField_toString : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        public java_io_ObjectStreamField_toString(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base (env) {
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable
        apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null;
            // The argument list is matched against m20458, and m25790 then looks the same variable
            // up in matchEnv to get the expression to rewrite.
            matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, args, env);
            return m25790(matchEnv, globals);
        }


        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m25790(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the head of the m20458 binding is examined.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2 = null;

            // Each alternative starts from the empty frame, so a partial match in one cannot
            // affect the next.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Tried first, so an expression of the form z120477(m20474(a, b)) is always handled
            // here even if a later alternative could also accept it.
            if ((f2 = m25794(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)f2.getHead());
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m24404).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            } else if ((f2 = m25796(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                       theEmptyStream) {
                // Reached only for z120497 with an empty argument list. The adjoined frame holds
                // no new bindings before m20498 is applied.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)f2.getHead());
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20498).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            } else if ((f2 = z125797(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                       theEmptyStream) {
                // z125797 accepts every expression, so anything not matched above rewrites to
                // Compound.nil.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)f2.getHead());
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            } else {
                // Returned only when no alternative produced a frame.
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z125797(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }


        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m25796(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The functor must be z120497; only then is the argument list checked.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497)) != null){
                return z125795(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }


        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z125795(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only a nil argument list succeeds: z120497() matches, but z120497(x) does not.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }


        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m25794(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The functor must be z120477 before its arguments are examined.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)) != null){
                return z125793(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }


        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z125793(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Exactly one argument is allowed, and that argument must itself match m25792. Unlike
            // the setOffset form, no extra trailing argument is bound here.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return m25792(exp.car, cframe, env, globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }


        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m25792(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The single argument must have functor m20474 for the bindings to be made.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474)) != null){
                return z125791(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }


        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z125791(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Exactly two arguments are required. In m20474(p, q), m20470 is bound to p and
            // z120471 to q; any other arity returns theEmptyStream.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(
                    new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                        Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470,
                        exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(
                    new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                        Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471,
                        exp.car));
                ;
                exp = exp.cdr;
                return cframe;
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
}
