/* Test helper, preloaded into the test host (test.runsettings): moves the wall clock that Mono
   reads (gettimeofday) by the microseconds in CLOCK_SHIFT_US, read on each call, so that a test
   can set the time that the alarms compare with. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdlib.h>
#include <sys/time.h>

int gettimeofday(struct timeval *tv, void *tz)
{
	static int (*real_gettimeofday)(struct timeval *, void *);
	if (!real_gettimeofday)
		real_gettimeofday = (int (*)(struct timeval *, void *))dlsym(RTLD_NEXT, "gettimeofday");
	int result = real_gettimeofday(tv, tz);
	const char *shift = getenv("CLOCK_SHIFT_US");
	if (result == 0 && shift) {
		long long us = tv->tv_sec * 1000000LL + tv->tv_usec + atoll(shift);
		tv->tv_sec = us / 1000000;
		tv->tv_usec = us % 1000000;
	}
	return result;
}
