/*
 * Implements a callable closure that matches its argument list against a pattern and, on a match,
 * runs a fixed sequence of calls against functions looked up in the environment. apply binds the
 * arguments through MUtils.mmpat, z171115 picks the first clause whose matcher yields a frame
 * rather than KStream.theEmptyStream, and z171117 evaluates the body of the first clause. The
 * environment is passed by value through these methods and grows only by adjoining the winning
 * clause's frame.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps {
  public class javax_servlet_GenericServlet : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    public javax_servlet_GenericServlet(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}

    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Environment key171112 = null;
      // mmpat matches args against the pattern z171113, and z171115 reads the matched value back
      // out of the returned environment under that same key.
      key171112 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.z171113, args, env);
      return z171115(key171112, globals);
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z171115(Environment env, Globals globals) {
      // Only the head of the value bound to z171113 is examined; each clause matcher receives it
      // together with an empty PairFrame to collect bindings into.
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp L00989V = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.z171113).getHead();
      Flowable key171116 = null;
      Frame key171117 = PairFrame.nil;
      // Clauses are tried in order and compared by reference against KStream.theEmptyStream, the
      // no-match signal; the head of the first other result is the frame adjoined before the body
      // runs. m71116 and z171127 return the frame they are given, so they add no bindings. If
      // neither clause matches, Globals.FALSE is returned.
      if ((object) (key171116 = m71116(L00989V, PairFrame.nil, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        env = env.adjoin((Frame) (object) key171116.getHead());
        return z171117(env, globals);
      } else if ((object) (key171116 = z171127(L00989V, PairFrame.nil, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        env = env.adjoin((Frame) (object) key171116.getHead());
        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
      } else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z171127(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z171117(Environment env, Globals globals) {
      // Runs for effect. The result of MUtils.theexecuting for the one-element list (m71118) and
      // the value of z171119 is applied to a two-element list: m71120 applied to z171121, and
      // m71120 applied to z171122. forceAllSolutions drains the stream before the returned
      // expression is evaluated.
      MUtils.theexecuting(new Compound((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.m71118, (Compound) Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.z171119)).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.m71120).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.z171121).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.m71120).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.m71122).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).forceAllSolutions();
      // Returns z171123 applied to the pair (m71124 applied to the result of calling z171125 with
      // no arguments, the constant xxxxx.m71126). Each cross with Compound.consFunc puts one
      // element in front, and the chain ends in Compound.nil.
      return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.z171123).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.m71124).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.z171125).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxxx.m71126).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m71116(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
  }
}
