/*
 * Matches a call expression against three shapes in order and answers each with a different named
 * value or closure. apply binds the argument list under z126721 with MUtils.mmpat, and dispatch
 * takes the head of that value and tries matchSkipCall, then matchSingleCall, then the catch-all
 * matchAnyPattern. matchSkipCall accepts an expression that passes the m26748 check and whose
 * arguments are a two-part z126745 term followed by exactly one more value. Its matching is split
 * between matchSkipArguments, a flatmap continuation, and call, which resumes in matchSkipCount
 * with saved state. The frame from whichever matcher succeeds is adjoined before the result is
 * computed.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{
   public class java_io_StringReader_skip : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
   {
       public java_io_StringReader_skip ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env ) : base(env)
       {
       }
       /// <summary>
       /// exp is never read; the call environment is built only from args and the env of the
       /// ClosureAtom base.
       /// </summary>
       public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals )
       {
           Zenletia.Kablok.Runtime.evaluator.environments.Environment callEnv = null;
           callEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126721, args, env);
           return dispatch(callEnv, globals);
       }
       public Zenletia.Kablok.Runtime.evaluator.streams.Flowable dispatch ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
       {
           // The head of the z126721 value is the single expression that every matcher tests.
           Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126721).getHead();
           Zenletia.Kablok.Runtime.evaluator.streams.Flowable out_Renamed = null;
           Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
           // Order matters: the skip shape is tried before the one-argument m26752 shape, and
           // matchAnyPattern comes last because it accepts anything. Failure is the
           // KStream.theEmptyStream object, compared by reference.
           if ((object)(out_Renamed = matchSkipCall(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
           {
               env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)out_Renamed.getHead());
               // No closure is applied here. None of the bindings matchSkipArguments makes is
               // m27122, so this lookup resolves through the environment beneath the adjoined
               // frame.
               return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m27122);
           }
           else if ((object)(out_Renamed = matchSingleCall(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
           {
               env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)out_Renamed.getHead());
               // z126753 gets an empty argument list; the m26802 binding from matchSingleArgument
               // is only placed in env and not passed.
               return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126753).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
           }
           else if ((object)(out_Renamed = matchAnyPattern(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
           {
               env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)out_Renamed.getHead());
               // The catch-all result when neither call shape matched.
               return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
           }
           return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
       }
       /// <summary>
       /// Returns the incoming frame unchanged, so every expression passes unless that frame is
       /// KStream.theEmptyStream.
       /// </summary>
       public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchAnyPattern ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) => cframe;
       public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchSingleCall ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
       {
           // Only the check against m26752 differs from matchSkipCall; the cast to Compound relies
           // on a non-null result being a compound.
           if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26752)) != null)
           {
               return matchSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
           }
           return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }
       public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchSingleArgument ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
       {
           // Accepts a one-element list only: nil and lists of two or more give
           // KStream.theEmptyStream, while (n) adds m26802 bound to n.
           if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
           {
               cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26802, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
               return cframe;
           }
           return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }
       public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchSkipCall ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
       {
           if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26748)) != null)
           {
               return matchSkipArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
           }
           return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }
       public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchSkipArguments ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
       {
           // An empty argument list fails at once. Otherwise the first argument is matched by
           // matchReaderTerm, and the rest of the list is checked later, per resulting frame, by
           // the continuation.
           if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
           {
               Zenletia.Kablok.Runtime.evaluator.streams.Flowable expv = matchReaderTerm(exp.car, cframe, env, globals);
               // flatmap runs the GenericInternalFunction on each frame matchReaderTerm yields,
               // and that function routes to call with label 0. The state array order is fixed by
               // the casts in call: state[0] must be the Compound rest, state[1] the Environment
               // and state[2] the Globals.
               return expv.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
           }
           return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }
       public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchSkipCount ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
       {
           // This is the same one-element check as matchSingleArgument, but cframe is the frame
           // from matchReaderTerm, so m26802 lands beside z126741 and m26742. For example,
           // arguments (t, n) leave (n) here and match, while (t, n, m) leave (n, m) and fail, so
           // a skip call needs exactly two arguments.
           if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
           {
               cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26802, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
               return cframe;
           }
           return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }
       public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchReaderTerm ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
       {
           // The expression must pass the z126745 check, and the cast relies on a non-null result
           // being a compound whose cdr holds its parts.
           if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126745)) != null)
           {
               return matchReaderTermArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
           }
           return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }
       public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchReaderTermArguments ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
       {
           // Exactly two parts are required: (a, b) binds z126741 to a and then m26742 to b on the
           // frame passed in, and any other length gives KStream.theEmptyStream.
           if (exp.Length() == 2)
           {
               cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126741, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
               exp = exp.cdr;
               cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26742, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
               exp = exp.cdr;
               return cframe;
           }
           return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }
       /// <summary>
       /// This is the continuation entry for the flatmap in matchSkipArguments, where arg is a
       /// frame produced by matchReaderTerm and becomes the cframe of matchSkipCount.
       /// </summary>
       public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call ( int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg )
       {
           Zenletia.Kablok.Runtime.evaluator.streams.Flowable out_Renamed = null;
           // Only label 0 is handled, and any other label returns null.
           if (label == 0)
           {
               out_Renamed = matchSkipCount((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
           }
           return out_Renamed;
       }
   }
}
