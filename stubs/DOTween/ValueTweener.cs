// Replacement for DOTween, written from its callers in src/.

using System;
using DG.Tweening.Core;

namespace DG.Tweening {

	/// <summary>Tweens a value of type T through a getter and a setter, interpolated by a lerp function.</summary>
	internal sealed class ValueTweener<T> : Tweener {

		private readonly DOGetter<T> _getter;
		private readonly DOSetter<T> _setter;
		private readonly T _end;
		private readonly Func<T, T, float, T> _lerp;
		private readonly bool _returnsToStart;
		private T _start;

		/// <summary>
		/// lerp(start, end, progress) gives the value along the way. With returnsToStart (punches) end is only
		/// handed to lerp and the tween ends on the start value.
		/// </summary>
		internal ValueTweener(object target, DOGetter<T> getter, DOSetter<T> setter, T end, float duration,
			Func<T, T, float, T> lerp, bool returnsToStart = false) {
			this.target = target;
			this.duration = duration;
			_getter = getter;
			_setter = setter;
			_end = end;
			_lerp = lerp;
			_returnsToStart = returnsToStart;
		}

		protected override void ReadStart() {
			_start = _getter();
		}

		protected override void ApplyProgress(float progress) {
			_setter(_lerp(_start, _end, progress));
		}

		protected override void ApplyEnd() {
			_setter(_returnsToStart ? _start : _end);
		}
	}
}
