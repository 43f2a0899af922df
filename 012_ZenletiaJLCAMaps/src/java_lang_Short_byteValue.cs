/*
 * Implements a closure atom that dispatches on the shape of one matched expression. apply binds
 * the argument list through MUtils.mmpat, and m35094 takes the head of the variable m35084 and
 * tries three clauses in order, returning from the first whose matcher yields something other than
 * the empty stream. Each matcher walks the expression with functor checks and length tests and
 * adds bindings to a frame, which the clause adjoins to the environment before evaluating its
 * body. If no clause matches, Globals.FALSE is returned.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	///<summary>
	/// Returns the value of this {@code Short} as a byte after a narrowing
    /// primitive conversion.
    ///
	///	@jls 5.1.3 Narrowing Primitive Conversions
	///</summary>
	/// <!-- dcsource="java/as/java/io/Serializable.as" -->
	/// <!-- dcsource="java/as/java/lang/Short.as" -->
	public class java_lang_Short_byteValue : ClosureAtom
	{
		public java_lang_Short_byteValue(Environment env) : base(env){}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = null;
			matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh01_nmtq.xxxx.m35084, args, env);
			return m35094(matched, globals);
		}
		public Flowable m35094(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh01_nmtq.xxxx.m35084).getHead();
			Flowable frames;
			Frame initialFrame = PairFrame.nil;
			if ((frames = z135101(exp, initialFrame, env, globals)) != KStream.theEmptyStream)
			{
				// The body looks up z135095, which this clause's matcher bound, so the frame is
				// adjoined first.
				env = env.adjoin((Frame)(object)frames.getHead());
				// Builds a two-element list from m35104 called with no arguments, then z135105
				// applied to the value bound to z135095, and passes it to the function bound to
				// z135103.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh01_nmtq.xxxx.z135103).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh01_nmtq.xxxx.m35104).apply(Compound.nil, null, globals).cross(Compound.consFunc,
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh01_nmtq.xxxx.z135105).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh01_nmtq.xxxx.z135095).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			if ((frames = z135107(exp, initialFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)frames.getHead());
				// Passes to z135109 a five-element list: Globals.FALSE, m35110 applied to the
				// results of z135111 and m35112, the constant z135113, the result of m35114, and
				// m35088 applied to the constant m10662.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh01_nmtq.xxxx.z135109).apply(
					((Sexp)Globals.FALSE).cross(Compound.consFunc,
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh01_nmtq.xxxx.m35110).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh01_nmtq.xxxx.z135111).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh01_nmtq.xxxx.m35112).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh01_nmtq.xxxxx.z135113).cross(Compound.consFunc,
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh01_nmtq.xxxx.m35114).apply(Compound.nil, null, globals).cross(Compound.consFunc,
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh01_nmtq.xxxx.m35088).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh01_nmtq.xxxxx.m10662).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			}
			// This matcher returns the frame it is given without testing the expression, and when
			// that frame is not the empty stream the clause returns nil.
			if ((frames = z135115(exp, initialFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)frames.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		
		public Flowable z135115(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable z135107(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from the functor check means the expression is not headed by m35108;
			// otherwise the result is treated as a Compound whose cdr is the argument list.
			if (( exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh01_nmtq.xxxx.m35108)) != null)
				return m35106(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable m35106(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only an empty argument list matches, so m35108 must appear with no arguments.
			if (exp == Compound.nil)
				return cframe;
			else return KStream.theEmptyStream;
		}
		
		public Flowable z135101(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh01_nmtq.xxxx.m35102)) != null)
				return m35100(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable m35100(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one argument: (x) passes x on to m35098, while () or (x y) give the
			// empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m35098(exp.car, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable m35098(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh01_nmtq.xxxx.z135099)) != null)
				return z135097(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable z135097(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The length test keeps both car reads below valid; for arguments (a b), z135095 is
			// bound to a and m35096 to b, while three arguments fail.
			if (exp.Length() == 2)
			{
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh01_nmtq.xxxx.z135095, (Flowable)exp.car));
				exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh01_nmtq.xxxx.m35096, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}
}
