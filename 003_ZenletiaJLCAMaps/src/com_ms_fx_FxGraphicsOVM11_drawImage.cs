/*
 * Matches a functor-headed expression against a fixed pattern. It yields a frame of bindings for
 * the expression's arguments, or the empty stream when the shape differs. m85028 checks the outer
 * functor and hands the arguments to z185027. z185027 matches the first argument through m85026
 * and z185025, then uses flatmap to resume in call with label 0 on each frame produced. That
 * continuation runs m85024 on the remaining arguments, carrying the rest list, env and globals in
 * the state array and the growing frame as the argument.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using com_ms_fx_FxGraphicsOv = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq;

namespace Zenletia.JLCA.Maps
{
public partial class com_ms_fx_FxGraphicsOVM11_drawImage : ClosureAtom
{
	public Flowable m85028(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// The checker's result is reassigned to exp, and a non-null result is treated as a
		// Compound whose cdr is the argument list.
		if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)com_ms_fx_FxGraphicsOv.xxxx.z179973))!=null))
			return z185027(((Compound)((Sexp)exp)).cdr, cframe, env, globals);
		else
			return KStream.theEmptyStream;
	}
	public Flowable z185027(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// An empty argument list has no first argument to match, so no frame is produced.
		if (exp!=Compound.nil)
		{
			Flowable cdr = m85026(exp.car, cframe, env, globals);
			com_ms_fx_FxGraphicsOVM11_drawImage x = this;
			int index = 0;
			// The order of the state entries (rest list, env, globals) must agree with the casts
			// in call. Index 0 selects m85024 there.
			object[] state = new object[]{exp.cdr, env, globals};
			// Each frame from the first argument's match is extended by the rest, so an empty
			// first match gives an empty overall result.
			return cdr.flatmap((InternalFunction)(new GenericInternalFunction((DelayedCallInterface)(x), index, state)));
		}
		else
			return KStream.theEmptyStream;
	}
	public Flowable m85024(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Eleven remaining items are bound in order, the first to m79952 and the last to z182771.
		// Ten or twelve items give the empty stream without any bindings.
		if (exp.Length()==11)
		{
			// Each addBinding result is reassigned to cframe, so later bindings build on earlier
			// ones and the final frame is returned as the single match.
			cframe = cframe.addBinding(new Binding(com_ms_fx_FxGraphicsOv.xxxx.m79952, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(com_ms_fx_FxGraphicsOv.xxxx.m79960, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(com_ms_fx_FxGraphicsOv.xxxx.z179965, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(com_ms_fx_FxGraphicsOv.xxxx.m81692, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(com_ms_fx_FxGraphicsOv.xxxx.z181693, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(com_ms_fx_FxGraphicsOv.xxxx.m81694, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(com_ms_fx_FxGraphicsOv.xxxx.z181695, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(com_ms_fx_FxGraphicsOv.xxxx.m81930, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(com_ms_fx_FxGraphicsOv.xxxx.z181931, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(com_ms_fx_FxGraphicsOv.xxxx.m81932, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(com_ms_fx_FxGraphicsOv.xxxx.z182771, (Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
			return KStream.theEmptyStream;
	}
	public Flowable m85026(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)com_ms_fx_FxGraphicsOv.xxxx.m80036))!=null))
			return z185025(((Compound)((Sexp)exp)).cdr, cframe, env, globals);
		else
			return KStream.theEmptyStream;
	}
	public Flowable z185025(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// The subexpression must have exactly two arguments, bound in order to z180033 and m79970.
		if (exp.Length()==2)
		{
			cframe = cframe.addBinding(new Binding(com_ms_fx_FxGraphicsOv.xxxx.z180033, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(com_ms_fx_FxGraphicsOv.xxxx.m79970, (Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
			return KStream.theEmptyStream;
	}
	public override Flowable call(int label, object[] state, Sexp arg)
	{
		// A label outside 0 to 5 leaves this null, and null is returned.
		Flowable label_primary = null;
		switch (label)
		{
			// arg is the frame produced by the earlier match, cast through object to Frame.
			case  0: label_primary = m85024((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);break;
			case  1: label_primary = z185033((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);break;
			case  2: label_primary = z185041((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);break;
			case  3: label_primary = z185049((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);break;
			case  4: label_primary = z185057((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);break;
			case  5: label_primary = z185065((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);break;
			}return label_primary;
	}
}
}
