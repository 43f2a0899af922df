/*
 * Implements a closure that dispatches on the shape of its first argument across three clauses and
 * returns the result of the chosen clause. apply binds the arguments with MUtils.mmpat. m71132
 * then tries matchers in order: z171139 for an m71140 term wrapping one z171137 term of two
 * arguments, m71152 for a z171153 term with no arguments, and m71160, which does not inspect the
 * expression. Each matcher returns a Frame of bindings or KStream.theEmptyStream. The head of the
 * first other result is adjoined to the environment, so the clause body can look up captured
 * values such as z171133, and with no match the result is Globals.FALSE.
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
  public class javax_servlet_GenericServlet_destroy : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    public javax_servlet_GenericServlet_destroy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}

    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Environment key171112 = null;
      key171112 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.z171113, args, env);
      return m71132(key171112, globals);
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m71132(Environment env, Globals globals) {
      // Matching starts from the empty frame held in key171138. The first two matchers receive it,
      // and each returns either that frame extended with its bindings or the empty-stream
      // sentinel.
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp L00829V = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.z171113).getHead();
      Flowable key171137 = null;
      Frame key171138 = PairFrame.nil;
      // Example: a head shaped m71140(z171137(a, b)) matches here and gives a frame with z171133 =
      // a and m71134 = b, so z171141 runs with those bindings visible.
      if ((object) (key171137 = z171139(L00829V, key171138, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        env = env.adjoin((Frame) (object) key171137.getHead());
        return z171141(env, globals);
      } else if ((object) (key171137 = m71152(L00829V, key171138, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        env = env.adjoin((Frame) (object) key171137.getHead());
        // Calls m71154 with a six-element list: Globals.FALSE, z171155 applied to the result of
        // calling m71156 with no arguments, the constant xxxxx.z171149, z171157 applied to the
        // value of m71158, the result of calling z171159 with no arguments, and m71124 applied to
        // xxxxx.m240. C# evaluates these nested apply calls left to right, and all of them before
        // m71154 itself is applied.
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.m71154).apply(((Sexp) Globals.FALSE).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.z171155).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.m71156).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxxx.z171149).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.z171157).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.m71158).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.z171159).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.m71124).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxxx.m240).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)))))), (Flowable) null, globals);
      } else if ((object) (key171137 = m71160(L00829V, PairFrame.nil, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        env = env.adjoin((Frame) (object) key171137.getHead());
        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
      } else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m71160(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m71152(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
      // A non-null result from wfeFunctorCheckExpression against z171153 is cast to Compound, and
      // its cdr, the argument list, is passed on. A null result means no match and yields the
      // empty stream.
      if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.z171153)) != null) return z171151(((Compound) (object) exp).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z171151(Compound exp, Frame cframe, Environment env, Globals globals) {
      // Accepts only an empty argument list, so z171153 with any argument fails; no bindings are
      // added.
      if ((object) exp == (object) Compound.nil) return cframe; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z171141(Environment env, Globals globals) {
      // Runs for effect. z171143 is applied to the four-element list (value of m71144, xxxxx.m150,
      // xxxxx.z171145, xxxxx.m71146), and its result is wrapped in a one-element list for m71142.
      // forceAllSolutions drains that stream before the return value is built.
      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.m71142).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.z171143).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.m71144).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxxx.m150).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxxx.z171145).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxxx.m71146).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)))), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
      // Returns z171147 applied to two items: z171123 applied to (m71148 applied to z171133,
      // xxxxx.z171149), and the result of calling m71150 with no arguments. z171133 here is the
      // value the matcher bound, visible through the frame that m71132 adjoined.
      return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.z171147).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.z171123).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.m71148).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.z171133).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxxx.z171149).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.m71150).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z171139(Sexp exp, Frame cframe, Environment env, Globals globals) {
      // This is the first level of the nested pattern. A non-null check against the outer functor
      // m71140 passes that term's argument list to m71138.
      if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.m71140)) != null) return m71138(((Compound) (object) exp).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m71138(Compound exp, Frame cframe, Environment env, Globals globals) {
      // Requires exactly one argument, meaning a non-nil list whose cdr is nil. For example, (x)
      // passes x on, while () or (x y) yield the empty stream.
      if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil) return m71136(exp.car, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m71136(Sexp exp, Frame cframe, Environment env, Globals globals) {
      // This is the second level. The sole argument must itself pass the check against z171137,
      // and its argument list goes to z171135.
      if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.z171137)) != null) return z171135(((Compound) (object) exp).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z171135(Compound exp, Frame cframe, Environment env, Globals globals) {
      // Exactly two arguments are accepted; one or three yield the empty stream and leave the
      // frame without bindings.
      if (exp.Length() == 2) {
        // Bindings are added in argument order, so for (a b), z171133 is bound to a and m71134 to
        // b. cframe is reassigned from addBinding's result at each step, and that extended frame
        // is what is returned.
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.z171133, (Flowable) exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq.xxxx.m71134, (Flowable) exp.car));
        exp = exp.cdr;
        return cframe;
      } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
}
