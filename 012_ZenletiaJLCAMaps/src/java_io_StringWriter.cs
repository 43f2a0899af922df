/*
 * Answers a call by applying the closure bound to z126725 to a one-element list holding
 * xxxxx.m28554. apply binds the arguments under z126721 through MUtils.mmpat, then dispatch takes
 * the head of that value and tries matchWriterPattern before matchAnyPattern. Neither matcher
 * inspects the expression; both return the frame they are given, PairFrame.nil, so which branch
 * runs does not depend on the arguments.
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
   public class java_io_StringWriter : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
   {
       public java_io_StringWriter ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env ) : base(env)
       {
       }
       /// <summary>
       /// exp is never read; args and the env held by the ClosureAtom base build the call
       /// environment.
       /// </summary>
       public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals )
       {
           Zenletia.Kablok.Runtime.evaluator.environments.Environment callEnv = null;
           callEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126721, args, env);
           return dispatch(callEnv, globals);
       }
       public Zenletia.Kablok.Runtime.evaluator.streams.Flowable dispatch ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
       {
           Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126721).getHead();
           Zenletia.Kablok.Runtime.evaluator.streams.Flowable out_Renamed = null;
           Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
           // Success is tested by reference against KStream.theEmptyStream. matchWriterPattern
           // returns PairFrame.nil unchanged, so this branch is taken unless that object is the
           // empty stream itself.
           if ((object)(out_Renamed = matchWriterPattern(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
           {
               env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)out_Renamed.getHead());
               // The argument list is xxxxx.m28554 crossed with Compound.consFunc onto
               // Compound.nil, giving one element, and no binding from the adjoined frame is read.
               return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126725).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxxx.m28554).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
           }
           else if ((object)(out_Renamed = matchAnyPattern(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
           {
               env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)out_Renamed.getHead());
               // This fallback has the same acceptance rule as matchWriterPattern and yields
               // Compound.nil.
               return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
           }
           // Returned only when both matchers give back KStream.theEmptyStream.
           return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
       }
       public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchAnyPattern ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) => cframe;
       /// <summary>
       /// Like matchAnyPattern, it accepts any expression by returning cframe untouched, with
       /// nothing checked or bound.
       /// </summary>
       public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchWriterPattern ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) => cframe;
   }
}
