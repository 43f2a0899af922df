/*
 * Implements a one-argument closure with three pattern clauses, tried in order on the argument
 * bound under key m42040. The first clause matches a z142061 form whose first argument is a
 * two-argument z142057 form and which has one further argument; it runs moveToClause2. The second
 * clause matches a one-argument z142065 form and invokes the value under m42066 with no arguments.
 * Any other shape falls to match2 and yields Compound.nil. Nested matching in match5 resumes
 * through flatmap and call, label 0, into call6.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps {
public class java_sql_DriverManager_setLoginTimeout : ClosureAtom {

	public java_sql_DriverManager_setLoginTimeout (Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
	{
	}
	public override Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Environment _env__notuse__ = null;
		_env__notuse__ = MUtils.mmpat (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040, args, env);
		return evalSetLgnTmt (_env__notuse__, globals);
	}
	public Flowable evalSetLgnTmt (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		// Only the head of the flowable bound by mmpat is tested against the clauses.
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp seconds = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead();
	Flowable _kres_ = null;
	Frame _cframe_ = (Frame) PairFrame.nil;
	if ((_kres_ = match0 (seconds, _cframe_, env, globals)) != KStream.theEmptyStream) {
		env = env.adjoin((Frame)_kres_.getHead());
		// moveToClause2 receives the environment with this clause's bindings adjoined.
		return moveToClause2 (env, globals);
	} else if ((_kres_ = match1 (seconds, _cframe_, env, globals)) != KStream.theEmptyStream) {
		env = env.adjoin((Frame)_kres_.getHead());
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42066).apply((Compound)Compound.nil, (Flowable)null, globals);
	} else if ((_kres_ = match2 (seconds, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
		env = env.adjoin((Frame)_kres_.getHead());
		return Compound.nil;
	} else return Globals.FALSE;
	}
	public Flowable match2 (Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe;
	}
	public Flowable match1 (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression (exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142065)) != null) return match6 (((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
	}
	public Flowable match6 (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Only a one-element argument list matches, binding m42058 to its item.
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{ cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42058, exp.car));
		;
			return cframe;
		} else return KStream.theEmptyStream;
	}
	public Flowable moveToClause2 (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		// The calls are nested and run innermost first. The value under z145493 is passed through
		// cross(Compound.consFunc, Compound.nil) and applied as the argument of z142187. That
		// result is passed the same way and becomes the argument of m42186. The final
		// forceAllSolutions result is discarded, so this line matters only for what those calls
		// do.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42186).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142187).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z145493).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		// The clause's return value is the value under m42062, apart from the call above.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062);
	}
	public Flowable match0 (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression (exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142061)) != null) return match5 (((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
	}
	public Flowable match5 (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// An empty list fails. Otherwise match4 matches the first argument, and flatmap runs call6
		// on the rest once per frame produced.
		if (exp != Compound.nil)
		{ Flowable _kres_ = match4 (exp.car, cframe, env, globals);

{
			java_sql_DriverManager_setLoginTimeout _method = this;
			int _label = 0;
			object[] _state = new object [3];
			// Slot order must agree with the casts in call, and label 0 must keep routing to
			// call6.
			_state[0] = exp.cdr; _state[1] = env; _state[2] = globals;
			return _kres_.flatmap(new GenericInternalFunction(_method, _label, _state));
}
		} else return KStream.theEmptyStream;
	}
	public Flowable call6 (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Example: for arguments (F c), with F a z142057 form holding a and b, the frame finishes
		// with z142053=a, m42054=b and m42058=c. Zero or several remaining arguments fail.
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{ cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42058, exp.car));
		;
			return cframe;
		} else return KStream.theEmptyStream;
	}
	public Flowable match4 (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression (exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057)) != null) return match3 (((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
	}
	public Flowable match3 (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Requires exactly two arguments, bound in order to z142053 and m42054; other lengths give
		// the empty stream.
		if (exp.Length() == 2)
		{ cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142053, exp.car));
		 exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42054, exp.car));
		 exp = exp.cdr;
		;
			return cframe;
		} else return KStream.theEmptyStream;
	}
	public override Flowable call (int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
	{
		Flowable _result_ = null;
		switch (label) {
		// Labels other than 0 leave the result null.
		case 0: _result_ = call6 ((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]); break;
		}
	return _result_;
	}
}
}
