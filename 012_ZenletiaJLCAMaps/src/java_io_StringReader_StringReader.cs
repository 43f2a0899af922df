/*
 * Turns a call into a nested chain of closure applications. apply builds a call environment with
 * MUtils.mmpat from the key z126721, the argument list and the closure's env. dispatch reads
 * z126721 back, takes its head and tries matchers on it in order. matchReaderCall accepts an
 * expression that passes the wfeFunctorCheckExpression check against m26748 and has exactly two
 * arguments, binding them to m26742 and m26802. On success that frame is adjoined and the second
 * argument is passed through closures looked up by name. Otherwise matchAnyPattern accepts the
 * expression and the answer is Compound.nil.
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
   public class java_io_StringReader_StringReader : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
   {
       public java_io_StringReader_StringReader ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env ) : base(env)
       {
       }
       /// <summary>
       /// exp is never read; the call environment comes only from args and the env held by the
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
           // getHead takes the first element of the value under z126721, and every matcher below
           // inspects that element.
           Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126721).getHead();
           Zenletia.Kablok.Runtime.evaluator.streams.Flowable out_Renamed = null;
           Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
           // Matchers report failure by returning the shared KStream.theEmptyStream object, so
           // success is tested by reference identity, not by content.
           if ((object)(out_Renamed = matchReaderCall(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
           {
               // The head of the match result is the binding frame, and adjoining it lets the
               // lookup of m26802 below resolve.
               env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)out_Renamed.getHead());
               // The chain runs from the inside out. The value of m26802, crossed with
               // Compound.consFunc onto Compound.nil as a one-element list, goes to z126771, and
               // that result is wrapped the same way and goes to m26772. The zero-argument result
               // of z127147 is consed in front of that, making a two-element list for z126769,
               // whose wrapped result is the sole argument to m27142. Every apply gets null as
               // exp.
               return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m27142).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126769).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127147).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26772).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126771).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26802).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
           }
           else if ((object)(out_Renamed = matchAnyPattern(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
           {
               // Reached when matchReaderCall fails, in which case the expression is accepted as
               // it stands and the call yields Compound.nil.
               env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)out_Renamed.getHead());
               return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
           }
           // Returned only when both matchers give back KStream.theEmptyStream.
           return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
       }
       /// <summary>
       /// Returns the incoming frame unchanged, so it fails only if that frame is
       /// KStream.theEmptyStream itself.
       /// </summary>
       public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchAnyPattern ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) => cframe;
       public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchReaderCall ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
       {
           // The cast to Compound relies on the check returning a compound whenever it is
           // non-null; the cdr is the argument list after the leading element.
           if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26748)) != null)
           {
               return matchReaderArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
           }
           return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }
       public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchReaderArguments ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
       {
           // Exactly two arguments are required: (a, b) binds m26742 to a and then m26802 to b on
           // cframe, while lists of one or three elements give KStream.theEmptyStream.
           if (exp.Length() == 2)
           {
               cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26742, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
               exp = exp.cdr;
               cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26802, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
               exp = exp.cdr;
               return cframe;
           }
           return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }
   }
}
