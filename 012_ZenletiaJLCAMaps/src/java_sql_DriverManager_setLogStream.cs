/*
 * Implements a one-argument closure that picks among three pattern clauses by the argument's
 * shape. apply binds the arguments under key m42040 via MUtils.mmpat, and evalSetLogStream tries
 * match0, then match1, then match2. The head frame of the first non-empty result is adjoined to
 * the environment. Matchers return either a Frame of bindings or KStream.theEmptyStream. match0's
 * nested path resumes through flatmap, which calls back into call with label 0 and so into call3.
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
public class java_sql_DriverManager_setLogStream : ClosureAtom {

	public java_sql_DriverManager_setLogStream (Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
	{
	}
	public override Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Environment _env__notuse__ = null;
		_env__notuse__ = MUtils.mmpat (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040, args, env);
		return evalSetLogStream (_env__notuse__, globals);
	}
	public Flowable evalSetLogStream (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp LogStream = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead();
	Flowable _kres_ = null;
	Frame _cframe_ = (Frame) PairFrame.nil;
	// Clause order decides the result: a later matcher runs only when every earlier one returned
	// the empty stream.
	if ((_kres_ = match0 (LogStream, _cframe_, env, globals)) != KStream.theEmptyStream) {
		env = env.adjoin((Frame)_kres_.getHead());
		// The bindings are adjoined, but this clause returns only the value bound to m42062.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062);
	} else if ((_kres_ = match1 (LogStream, _cframe_, env, globals)) != KStream.theEmptyStream) {
		env = env.adjoin((Frame)_kres_.getHead());
		// The value under m42066 is invoked with an empty argument list, and its result is
		// returned.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42066).apply((Compound)Compound.nil, (Flowable)null, globals);
	} else if ((_kres_ = match2 (LogStream, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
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
		if ((exp = WfeHelper.wfeFunctorCheckExpression (exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142065)) != null) return match5 (((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
	}
	public Flowable match5 (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Only a one-element list matches: (x) binds m42058 to x, while () or (x y) give the empty
		// stream.
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{ cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42058, exp.car));
		;
			return cframe;
		} else return KStream.theEmptyStream;
	}
	public Flowable match0 (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression (exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142061)) != null) return match4 (((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
	}
	public Flowable match4 (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// match3 matches the first argument, and flatmap then runs call3 on the remaining
		// arguments once per frame it produced.
		if (exp != Compound.nil)
		{ Flowable _kres_ = match3 (exp.car, cframe, env, globals);

{
			java_sql_DriverManager_setLogStream _method = this;
			int _label = 0;
			// Slot order must agree with the casts in call, and label 0 must keep routing to
			// call3.
			object[] _state = new object [3];
			_state[0] = exp.cdr; _state[1] = env; _state[2] = globals;
			return _kres_.flatmap(new GenericInternalFunction(_method, _label, _state));
}
		} else return KStream.theEmptyStream;
	}
	public Flowable call3 (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Example: if the first argument is a z142057 form with arguments a and b, and the only
		// other argument is c, the frame ends holding z142053=a, m42054=b and m42058=c.
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{ cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42058, exp.car));
		;
			return cframe;
		} else return KStream.theEmptyStream;
	}
	public Flowable match3 (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression (exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057)) != null) return match2 (((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
	}
	public Flowable match2 (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Exactly two arguments are required; any other length, including an empty list, gives the
		// empty stream.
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
		case 0: _result_ = call3 ((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]); break;
		}
	return _result_;
	}
}
}
